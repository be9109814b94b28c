<%@ Page Language="C#" Inherits="PROJETO.Pages.NucleosPage" %>

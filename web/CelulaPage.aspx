<%@ Page Language="C#" Inherits="PROJETO.Pages.CelulaPage" %>

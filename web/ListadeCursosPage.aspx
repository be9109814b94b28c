<%@ Page Language="C#" Inherits="PROJETO.Pages.ListadeCursosPage" %>

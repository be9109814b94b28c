<%@ Page Language="C#" Inherits="PROJETO.Pages.CCRelatoriosPage" %>

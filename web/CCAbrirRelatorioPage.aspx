<%@ Page Language="C#" Inherits="PROJETO.Pages.CCAbrirRelatorioPage" %>

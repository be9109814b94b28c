<%@ Page Language="C#" Inherits="PROJETO.Pages.ListaLiderancaPage" %>

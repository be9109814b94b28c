<%@ Page Language="C#" Inherits="PROJETO.Pages.ListagemEventoPage" %>

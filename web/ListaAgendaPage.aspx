<%@ Page Language="C#" Inherits="PROJETO.Pages.ListaAgendaPage" %>

<%@ Page Language="C#" Inherits="PROJETO.Pages.ListaInscritoTurmaEventoPage" %>

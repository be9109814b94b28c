<%@ Page Language="C#" Inherits="PROJETO.Pages.ListaInscritoEventoPage" %>

<%@ Page Language="C#" Inherits="PROJETO.Pages.ListaCorrentistasPage" %>

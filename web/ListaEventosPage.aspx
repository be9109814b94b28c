<%@ Page Language="C#" Inherits="PROJETO.Pages.ListaEventosPage" %>

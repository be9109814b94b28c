<%@ Page Language="C#" Inherits="PROJETO.Pages.AgendaPage" %>

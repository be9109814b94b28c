<%@ Page Language="C#" Inherits="PROJETO.Pages.ListaMembrosPage" %>

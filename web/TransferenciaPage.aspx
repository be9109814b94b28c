<%@ Page Language="C#" Inherits="PROJETO.Pages.TransferenciaPage" %>

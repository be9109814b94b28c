<%@ Page Language="C#" Inherits="PROJETO.Pages.ListaMensagemPage" %>

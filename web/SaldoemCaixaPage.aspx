<%@ Page Language="C#" Inherits="PROJETO.Pages.SaldoemCaixaPage" %>

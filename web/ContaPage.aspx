<%@ Page Language="C#" Inherits="PROJETO.Pages.ContaPage" %>

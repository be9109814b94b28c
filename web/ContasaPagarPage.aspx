<%@ Page Language="C#" Inherits="PROJETO.Pages.ContasaPagarPage" %>

<%@ Page Language="C#" Inherits="PROJETO.Pages.ContasaPagarCentroCustoPage" %>

<%@ Page Language="C#" Inherits="PROJETO.Pages.PagamentoEventoPage" %>

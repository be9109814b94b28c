<%@ Page Language="C#" Inherits="PROJETO.Pages.PagamentoTurmaPage" %>

<%@ Page Language="C#" Inherits="PROJETO.Pages.LancamentoReceitaPage" %>

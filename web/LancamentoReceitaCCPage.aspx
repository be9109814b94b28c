<%@ Page Language="C#" Inherits="PROJETO.Pages.LancamentoReceitaCCPage" %>

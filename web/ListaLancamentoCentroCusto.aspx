<%@ Page Language="C#" Inherits="PROJETO.Pages.ListaLancamentoCentroCusto" %>

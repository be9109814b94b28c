<%@ Page Language="C#" Inherits="PROJETO.Pages.AnexarFechamentoPage" %>

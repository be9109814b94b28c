<%@ Page Language="C#" Inherits="PROJETO.Pages.LancamentoCC" %>

<%@ Page Language="C#" Inherits="PROJETO.Pages.RedirecionamentoPage" %>

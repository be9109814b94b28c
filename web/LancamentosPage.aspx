<%@ Page Language="C#" Inherits="PROJETO.Pages.LancamentosPage" %>

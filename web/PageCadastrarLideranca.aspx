<%@ Page Language="C#" Inherits="PROJETO.Pages.PageCadastrarLideranca" %>

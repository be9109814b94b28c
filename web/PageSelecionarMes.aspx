<%@ Page Language="C#" Inherits="PROJETO.Pages.PageSelecionarMes" %>

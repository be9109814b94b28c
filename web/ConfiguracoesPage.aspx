<%@ Page Language="C#" Inherits="PROJETO.Pages.ConfiguracoesPage" %>

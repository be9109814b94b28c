<%@ Page Language="C#" Inherits="PROJETO.Pages.paginarelatoriosPage" %>

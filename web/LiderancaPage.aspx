<%@ Page Language="C#" Inherits="PROJETO.Pages.LiderancaPage" %>

<%@ Page Language="C#" Inherits="PROJETO.Pages.SelecionarCoordenacao" %>

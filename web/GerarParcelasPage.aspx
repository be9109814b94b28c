<%@ Page Language="C#" Inherits="PROJETO.Pages.GerarParcelasPage" %>

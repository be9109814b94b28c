<%@ Page Language="C#" Inherits="PROJETO.Pages.PlanoContasPage" %>

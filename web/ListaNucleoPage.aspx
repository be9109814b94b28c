<%@ Page Language="C#" Inherits="PROJETO.Pages.ListaNucleoPage" %>

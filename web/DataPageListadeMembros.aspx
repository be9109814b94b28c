<%@ Page Language="C#" Inherits="PROJETO.Pages.DataPageListadeMembros" %>

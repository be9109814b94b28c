<%@ Page Language="C#" Inherits="PROJETO.Pages.CategoriaPage" %>

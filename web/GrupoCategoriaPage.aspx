<%@ Page Language="C#" Inherits="PROJETO.Pages.GrupoCategoriaPage" %>

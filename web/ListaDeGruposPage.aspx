<%@ Page Language="C#" Inherits="PROJETO.Pages.ListaDeGruposPage" %>

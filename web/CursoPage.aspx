<%@ Page Language="C#" Inherits="PROJETO.Pages.CursoPage" %>

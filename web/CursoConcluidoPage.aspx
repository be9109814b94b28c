<%@ Page Language="C#" Inherits="PROJETO.Pages.CursoConcluidoPage" %>

<%@ Page Language="C#" Inherits="PROJETO.Pages.InscritoCursoOutroPage" %>

<%@ Page Language="C#" Inherits="PROJETO.Pages.InscritosTurmaMembroPage" %>

<%@ Page Language="C#" Inherits="PROJETO.Pages.TurmaPage" %>

<%@ Page Language="C#" Inherits="PROJETO.Pages.ListaTurmaPage" %>

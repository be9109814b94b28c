<%@ Page Language="C#" Inherits="PROJETO.Pages.IgrejaPage" %>

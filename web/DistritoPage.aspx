<%@ Page Language="C#" Inherits="PROJETO.Pages.DistritoPage" %>

<%@ Page Language="C#" Inherits="PROJETO.Pages.ContasaReceberPage" %>

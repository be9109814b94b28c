<%@ Page Language="C#" Inherits="PROJETO.Pages.PainelPage" %>

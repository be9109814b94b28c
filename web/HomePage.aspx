<%@ Page Language="C#" Inherits="PROJETO.Pages.HomePage" %>

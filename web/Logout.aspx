<%@ Page Language="C#" Inherits="PROJETO.Pages.LogoutPage" %>

<%@ Page Language="C#" Inherits="PROJETO.Pages.MembrosPage" %>

<%@ Page Language="C#" Inherits="PROJETO.Pages.HomeSecretaria" %>

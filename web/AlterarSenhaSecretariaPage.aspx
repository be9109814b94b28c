<%@ Page Language="C#" Inherits="PROJETO.Pages.AlterarSenhaSecretariaPage" %>

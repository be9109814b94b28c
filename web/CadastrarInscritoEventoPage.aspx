<%@ Page Language="C#" Inherits="PROJETO.Pages.CadastrarInscritoEventoPage" %>

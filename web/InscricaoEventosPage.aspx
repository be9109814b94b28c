<%@ Page Language="C#" Inherits="PROJETO.Pages.InscricaoEventosPage" %>

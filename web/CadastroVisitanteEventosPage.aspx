<%@ Page Language="C#" Inherits="PROJETO.Pages.CadastroVisitanteEventosPage" %>

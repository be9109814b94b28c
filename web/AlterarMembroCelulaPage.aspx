<%@ Page Language="C#" Inherits="PROJETO.Pages.AlterarMembroCelulaPage" %>

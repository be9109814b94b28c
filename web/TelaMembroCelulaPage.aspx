<%@ Page Language="C#" Inherits="PROJETO.Pages.TelaMembroCelulaPage" %>

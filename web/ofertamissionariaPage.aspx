<%@ Page Language="C#" Inherits="PROJETO.Pages.ofertamissionariaPage" %>

<%@ Page Language="C#" Inherits="PROJETO.Pages.destinoofertamissoes" %>

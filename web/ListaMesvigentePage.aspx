<%@ Page Language="C#" Inherits="PROJETO.Pages.ListaMesvigentePage" %>

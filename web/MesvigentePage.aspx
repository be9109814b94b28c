<%@ Page Language="C#" Inherits="PROJETO.Pages.MesvigentePage" %>

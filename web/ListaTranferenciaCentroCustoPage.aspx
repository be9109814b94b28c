<%@ Page Language="C#" Inherits="PROJETO.Pages.ListaTranferenciaCentroCustoPage" %>

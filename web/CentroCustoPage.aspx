<%@ Page Language="C#" Inherits="PROJETO.Pages.CentroCustoPage" %>

<%@ Page Language="C#" Inherits="PROJETO.Pages.CadastrarUserCentroCustoPage" %>

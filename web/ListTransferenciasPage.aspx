<%@ Page Language="C#" Inherits="PROJETO.Pages.ListTransferenciasPage" %>

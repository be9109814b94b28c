<%@ Page Language="C#" Inherits="PROJETO.Pages.TransferenciaCCPage" %>

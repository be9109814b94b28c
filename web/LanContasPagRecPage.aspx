<%@ Page Language="C#" Inherits="PROJETO.Pages.LanContasPagRecPage" %>

<%@ Page Language="C#" Inherits="PROJETO.Pages.ListaCoordenacaoPage" %>

<%@ Page Language="C#" Inherits="PROJETO.Pages.CoordenacaoPage" %>

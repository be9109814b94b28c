<%@ Page Language="C#" Inherits="PROJETO.Pages.FuncaoPage" %>

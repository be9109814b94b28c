<%@ Page Language="C#" Inherits="PROJETO.Pages.ListaSupervisaoPage" %>

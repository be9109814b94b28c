<%@ Page Language="C#" Inherits="PROJETO.Pages.SupervisaoPage" %>

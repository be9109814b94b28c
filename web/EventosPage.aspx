<%@ Page Language="C#" Inherits="PROJETO.Pages.EventosPage" %>

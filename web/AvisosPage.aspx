<%@ Page Language="C#" Inherits="PROJETO.Pages.AvisosPage" %>

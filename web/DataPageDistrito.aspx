<%@ Page Language="C#" Inherits="PROJETO.Pages.DataPageDistrito" %>

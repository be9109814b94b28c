<%@ Page Language="C#" Inherits="PROJETO.Pages.CCListaPrestadorServicoPage" %>

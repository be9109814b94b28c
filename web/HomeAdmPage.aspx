<%@ Page Language="C#" Inherits="PROJETO.Pages.HomeAdmPage" %>

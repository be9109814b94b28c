<%@ Page Language="C#" Inherits="PROJETO.Pages.CorrentistaPage" %>

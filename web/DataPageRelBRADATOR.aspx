<%@ Page Language="C#" Inherits="PROJETO.Pages.DataPageRelBRADATOR" %>

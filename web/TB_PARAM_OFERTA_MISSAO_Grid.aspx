<%@ Page Language="C#" Inherits="PROJETO.Pages.TB_PARAM_OFERTA_MISSAO_Grid" %>

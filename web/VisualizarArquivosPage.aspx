<%@ Page Language="C#" Inherits="PROJETO.Pages.VisualizarArquivosPage" %>

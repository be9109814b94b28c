<%@ Application Language="C#" Inherits="PROJETO.Global" %>

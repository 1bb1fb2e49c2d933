<%@ Application Inherits="ServicoeSocialWeb.Global" Language="C#" %>

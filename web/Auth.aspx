<%@ Page Language="C#" Inherits="EVBERA.Core.SignInPage" %>

<%@ Page Language="C#" Inherits="EvreTix.WebSite.ManageSite.ValidateCode" EnableSessionState="True" %>

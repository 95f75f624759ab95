<%@ Page Language="C#" Inherits="EvreTix.WebSite.API.Api" %>

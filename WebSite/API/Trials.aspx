<%@ Page Language="C#" Inherits="API_Trials" %>

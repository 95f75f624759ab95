<%@ Page Language="C#" Inherits="ManageSite_SignOut" %>

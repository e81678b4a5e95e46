<%@ Application Codebehind="Global.asax.cs" Inherits="AlroTec.MvcApplication" Language="C#" %>

<%@ Application Codebehind="Global.asax.cs" Inherits="MiServicio.MvcApplication" Language="C#" %>

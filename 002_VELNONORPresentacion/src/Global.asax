<%@ Application Codebehind="Global.asax.cs" Inherits="VELNONOR.Presentacion.MvcApplication" Language="C#" %>

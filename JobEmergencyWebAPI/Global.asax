<%@ Application Codebehind="Global.asax.cs" Inherits="JobEmergencyWebAPI.WebApiApplication" Language="C#" %>

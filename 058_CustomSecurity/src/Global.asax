<%@ Application Codebehind="Global.asax.cs" Inherits="CustomSecurity.Global" %>

<%@ Application Codebehind="Global.asax.cs" Inherits="WebFormsBinding.Global" %>

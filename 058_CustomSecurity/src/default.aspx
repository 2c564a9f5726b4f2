<%@ Page language="c#" Codebehind="_default.aspx.cs" AutoEventWireup="false" Inherits="CustomSecurity._default" %>
<html>
<body>
<a href="login.aspx">Log in</a>
</body>
</html>

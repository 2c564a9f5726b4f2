<%@ Page language="c#" Codebehind="login.aspx.cs" AutoEventWireup="false" Inherits="CustomSecurity.login" %>
<html>
<body>
<form id="Form1" method="post" runat="server">
Name: <asp:TextBox id="userName" runat="server"></asp:TextBox>
<asp:Button id="loginButton" runat="server" Text="Log in"></asp:Button>
</form>
</body>
</html>

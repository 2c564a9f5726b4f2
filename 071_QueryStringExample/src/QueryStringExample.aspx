<%@ Page language="c#" Codebehind="WebForm1.aspx.cs" AutoEventWireup="false" Inherits="QueryStringExample.WebForm1" %>
<html>
<body>
<form id="Form1" method="post" runat="server">
<input type="hidden" id="userNameState" runat="server">
<asp:Label id="userLabel" runat="server">Enter your name:</asp:Label>
<asp:TextBox id="userName" runat="server"></asp:TextBox>
<asp:Button id="submitButton" runat="server" Text="Submit"></asp:Button>
<asp:Label id="userGreeting" runat="server"></asp:Label>
</form>
</body>
</html>

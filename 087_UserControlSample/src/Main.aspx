<%@ Page language="c#" Codebehind="Main.cs" AutoEventWireup="false" Inherits="UserControlSample.Main" %>
<%@ Register TagPrefix="uc" TagName="Help" Src="Help.ascx" %>
<html>
<body>
<form id="Form1" method="post" runat="server">
<uc:Help id="HelpControl" runat="server" />
<uc:Help id="AnotherHelpControl" runat="server" />
</form>
</body>
</html>

<%@ Page Language="C#" Codebehind="Default.aspx.cs" AutoEventWireup="false" Inherits="CultureResource._Default" %>
<html>
<body>
<form id="form1" runat="server">
<asp:PlaceHolder ID="PlaceHolder1" runat="server" />
<asp:PlaceHolder ID="PlaceHolder2" runat="server" />
</form>
</body>
</html>

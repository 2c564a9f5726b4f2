<%@ Page language="c#" Codebehind="SimpleBinding.aspx.cs" AutoEventWireup="false" Inherits="WebFormsBinding.SimpleBinding" %>
<html>
<body>
Width: <%# width %><br>
Height: <%# height %><br>
Color: <%# Color.Name %><br>
<%# myFunction() %><br>
<asp:Panel id="pnlText" runat="server"><%# GetPanelText() %></asp:Panel>
</body>
</html>

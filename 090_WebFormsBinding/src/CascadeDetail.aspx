<%@ Page language="c#" Codebehind="CascadeDetail.aspx.cs" AutoEventWireup="false" Inherits="WebFormsBinding.CascadeDetail" %>
<html>
<body>
<form id="Form1" method="post" runat="server">
<asp:ListBox id="lstCustomers" runat="server" AutoPostBack="True"></asp:ListBox>
<asp:ListBox id="lstOrders" runat="server" AutoPostBack="True"></asp:ListBox>
<asp:ListBox id="lstOrderDetails" runat="server" AutoPostBack="True"></asp:ListBox>
</form>
</body>
</html>

<%@ Page language="c#" Codebehind="DataGrid.aspx.cs" AutoEventWireup="false" Inherits="WebFormsBinding.DataGrid" %>
<html>
<body>
<form id="Form1" method="post" runat="server">
<asp:DataGrid id="dgCustomers" runat="server"></asp:DataGrid>
</form>
</body>
</html>

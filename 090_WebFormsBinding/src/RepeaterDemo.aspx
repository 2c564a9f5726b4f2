<%@ Page language="c#" Codebehind="RepeaterDemo.aspx.cs" AutoEventWireup="false" Inherits="WebFormsBinding.RepeaterDemo" %>
<html>
<body>
<form id="Form1" method="post" runat="server">
<asp:Repeater id="rptCustomer" runat="server">
<HeaderTemplate><table><tr><th>ID</th><th>Company</th><th>Contact</th><th>City</th></tr></HeaderTemplate>
<ItemTemplate><tr><td><%# DataBinder.Eval(Container.DataItem, "CustomerID") %></td><td><%# DataBinder.Eval(Container.DataItem, "CompanyName") %></td><td><%# DataBinder.Eval(Container.DataItem, "ContactName") %></td><td><%# DataBinder.Eval(Container.DataItem, "City") %></td></tr></ItemTemplate>
<FooterTemplate></table></FooterTemplate>
</asp:Repeater>
</form>
</body>
</html>

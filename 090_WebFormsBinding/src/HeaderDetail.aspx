<%@ Page language="c#" Codebehind="HeaderDetail.aspx.cs" AutoEventWireup="false" Inherits="WebFormsBinding.HeaderDetail" %>
<html>
<body>
<form id="Form1" method="post" runat="server">
<asp:DataGrid id="dgCustomers" runat="server" AutoGenerateColumns="False">
<Columns>
<asp:ButtonColumn Text="Select" CommandName="cmdSelectCustomer"></asp:ButtonColumn>
<asp:BoundColumn DataField="CustomerID" HeaderText="CustomerID"></asp:BoundColumn>
<asp:BoundColumn DataField="CompanyName" HeaderText="CompanyName"></asp:BoundColumn>
<asp:BoundColumn DataField="ContactName" HeaderText="ContactName"></asp:BoundColumn>
</Columns>
</asp:DataGrid>
<asp:DataGrid id="dgOrders" runat="server" AutoGenerateColumns="False">
<Columns>
<asp:TemplateColumn HeaderText="OrderID"><ItemTemplate><%# DataBinder.Eval(Container.DataItem, "[OrderID]") %></ItemTemplate></asp:TemplateColumn>
<asp:TemplateColumn HeaderText="EmployeeName"><ItemTemplate><%# DataBinder.Eval(Container.DataItem, "[EmployeeName]") %></ItemTemplate></asp:TemplateColumn>
</Columns>
</asp:DataGrid>
</form>
</body>
</html>

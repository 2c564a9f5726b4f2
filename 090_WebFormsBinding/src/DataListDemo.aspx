<%@ Page language="c#" Codebehind="DataListDemo.aspx.cs" AutoEventWireup="false" Inherits="WebFormsBinding.DataListDemo" %>
<html>
<body>
<form id="Form1" method="post" runat="server">
<asp:DataList id="dlCustomers" runat="server">
<ItemTemplate><%# DataBinder.Eval(Container.DataItem, "CustomerID") %>: <%# DataBinder.Eval(Container.DataItem, "CompanyName") %>, <%# DataBinder.Eval(Container.DataItem, "ContactName") %>, <%# DataBinder.Eval(Container.DataItem, "City") %></ItemTemplate>
</asp:DataList>
</form>
</body>
</html>

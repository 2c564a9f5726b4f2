<%@ Page language="c#" Codebehind="Main.cs" AutoEventWireup="false" Inherits="CacheSample.Main" %>
<html>
<body>
<table>
<tr><td>Data:</td><td id="DataCell" runat="server"></td></tr>
<tr><td>Source:</td><td id="SourceCell" runat="server"></td></tr>
</table>
</body>
</html>

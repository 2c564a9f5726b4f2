<%@ Control Language="c#" Codebehind="Help.cs" AutoEventWireup="false" Inherits="UserControlSample.Help" %>
<%-- The box keeps the ASP.NET 1.x name (naming container ID, colon, box ID) that Main reads from the posted form. --%>
<div>
<input type="text" name="<%= UniqueID %>:searchRequestTextBox" />
<input type="submit" value="Search" />
<h3 id="topicName" runat="server"></h3>
<p id="topicBody" runat="server"></p>
</div>

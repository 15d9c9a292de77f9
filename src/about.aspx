<%@ Page Language="C#" AutoEventWireup="true" CodeFile="about.aspx.cs" Inherits="about" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
</head>
<body>
    <ul>
        <asp:Repeater ID="R1" runat="server">
            <ItemTemplate><li><a href="about.aspx?id=<%# Eval("classid") %>"><%# Eval("classname") %></a></li></ItemTemplate>
        </asp:Repeater>
    </ul>
    <h2><%= classname %></h2>
    <h1><%= title %></h1>
    <div><%= content %></div>
</body>
</html>

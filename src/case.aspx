<%@ Page Language="C#" AutoEventWireup="true" CodeFile="case.aspx.cs" Inherits="case9" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
</head>
<body>
    <ul>
        <asp:Repeater ID="R1" runat="server">
            <ItemTemplate><li><a href="case<%# Eval("classid") %>-1.aspx"><%# Eval("classname") %></a></li></ItemTemplate>
        </asp:Repeater>
    </ul>
    <h2><%= classname %></h2>
    <ul class="list">
        <asp:Repeater ID="RepeaterN" runat="server">
            <ItemTemplate><li><a href="case-<%# Eval("wenzhangid") %>.aspx"><%# Eval("title") %></a> <span><%# Eval("addtime", "{0:yyyy-MM-dd}") %></span></li></ItemTemplate>
        </asp:Repeater>
    </ul>
    <div id="PageSpan" runat="server"></div>
</body>
</html>

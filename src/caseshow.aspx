<%@ Page Language="C#" AutoEventWireup="true" CodeFile="caseshow.aspx.cs" Inherits="caseshow" %>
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
    <h1><%= title %></h1>
    <p>发布时间：<%= addtime %> 浏览次数：<%= dj %></p>
    <div><%= content %></div>
    <p>上一篇：<a href="<%= href1 %>"><%= t1 %></a></p>
    <p>下一篇：<a href="<%= href2 %>"><%= t2 %></a></p>
</body>
</html>

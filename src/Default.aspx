<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Default.aspx.cs" Inherits="_Default" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
</head>
<body>
    <div class="banner">
        <asp:Repeater ID="Rflash" runat="server">
            <ItemTemplate><a href="<%# Eval("url") %>"><img src="<%# Eval("img") %>" alt="<%# Eval("title") %>" /></a></ItemTemplate>
        </asp:Repeater>
    </div>
    <ol class="banner-number">
        <asp:Repeater ID="Rflash1" runat="server">
            <ItemTemplate><li><%# Container.ItemIndex + 1 %></li></ItemTemplate>
        </asp:Repeater>
    </ol>
    <h2>新闻动态</h2>
    <ul class="news">
        <asp:Repeater ID="R4" runat="server">
            <ItemTemplate><li><a href="news-<%# Eval("wenzhangid") %>.aspx"><%# Eval("title") %></a> <span><%# Eval("addtime", "{0:yyyy-MM-dd}") %></span></li></ItemTemplate>
        </asp:Repeater>
    </ul>
    <h2>产品展示</h2>
    <ul class="product">
        <asp:Repeater ID="R2" runat="server">
            <ItemTemplate><%# Li(Container.ItemIndex + 1) %><a href="product-<%# Eval("wenzhangid") %>.aspx"><img src="<%# Eval("img1") %>" alt="" /><%# Eval("title") %></a><%# Li1(Container.ItemIndex + 1) %></ItemTemplate>
        </asp:Repeater>
    </ul>
    <h2>关于我们</h2>
    <div class="about"><%= content %> <a href="about.aspx">查看详情</a></div>
</body>
</html>

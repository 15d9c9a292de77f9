<%@ Page Language="C#" AutoEventWireup="true" CodeFile="product.aspx.cs" Inherits="product" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
</head>
<body>
    <form method="get" action="product.aspx">
        <input type="text" name="kw" /> <input type="submit" value="搜索" />
    </form>
    <ul>
        <asp:Repeater ID="R1" runat="server" OnItemDataBound="R1_ItemDataBound">
            <ItemTemplate><li><a href="product<%# Eval("classid") %>-1.aspx"><%# Eval("classname") %></a>
                <ul>
                    <asp:Repeater ID="Repeater2" runat="server">
                        <ItemTemplate><li><a href="product-<%# Eval("wenzhangid") %>.aspx"><%# Eval("title") %></a></li></ItemTemplate>
                    </asp:Repeater>
                </ul></li></ItemTemplate>
        </asp:Repeater>
    </ul>
    <h2><%= classname %></h2>
    <ul class="list">
        <asp:Repeater ID="RepeaterN" runat="server">
            <ItemTemplate><li><a href="product-<%# Eval("wenzhangid") %>.aspx"><img src="<%# Eval("img1") %>" alt="" /><%# Eval("title") %></a> <span><%# Eval("addtime", "{0:yyyy-MM-dd}") %></span></li></ItemTemplate>
        </asp:Repeater>
    </ul>
    <div id="PageSpan" runat="server"></div>
</body>
</html>

<%@ Page Language="C#" Inherits="PROJETO.Pages.DefaultPage" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>AppFinan - Menu</title>
</head>
<body>
    <form id="MenuForm" runat="server">
        <p><asp:Label ID="UserName" runat="server" /> | <a href="Logout.aspx">Sair</a></p>
        <h1>Menu</h1>
        <ul>
            <asp:Repeater ID="Menu" runat="server" EnableViewState="false">
                <ItemTemplate><li><a href="<%# HttpUtility.HtmlAttributeEncode((string)Eval("Key")) %>"><%# HttpUtility.HtmlEncode((string)Eval("Value")) %></a></li>
                </ItemTemplate>
            </asp:Repeater>
        </ul>
    </form>
</body>
</html>

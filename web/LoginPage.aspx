<%@ Page Language="C#" Inherits="PROJETO.Pages.LoginPage" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>AppFinan - Login</title>
</head>
<body>
    <form id="LoginForm" runat="server" defaultbutton="Enter">
        <h1>AppFinan - Login</h1>
        <table>
            <tr><td><asp:Label runat="server" AssociatedControlID="Login" Text="Login" /></td><td><asp:TextBox ID="Login" runat="server" /></td></tr>
            <tr><td><asp:Label runat="server" AssociatedControlID="Password" Text="Senha" /></td><td><asp:TextBox ID="Password" runat="server" TextMode="Password" /></td></tr>
            <tr><td></td><td><asp:Button ID="Enter" runat="server" Text="Entrar" OnClick="Enter_Click" /></td></tr>
        </table>
        <p><asp:Label ID="Message" runat="server" ForeColor="Red" EnableViewState="false" /></p>
    </form>
</body>
</html>

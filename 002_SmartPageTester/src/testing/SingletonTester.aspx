<%@ Page Language="C#" Inherits="SmartPageTester.testing.SingletonTester" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Singleton tester</title></head>
<body>
    <form id="form1" runat="server">
        <asp:TextBox ID="txtField" runat="server" />
        <asp:Button ID="btnAdd" runat="server" Text="Add" OnClick="addButtonClick" />
        <p><asp:Literal ID="htmlOutput" runat="server" /></p>
    </form>
</body>
</html>

<%@ Page Language="C#" Inherits="SmartPageTester.smartpages.MyPage" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>MyPage</title></head>
<body>
    <form id="form1" runat="server">
        <asp:Button ID="btnHello" runat="server" Text="Hello" />
    </form>
</body>
</html>

<%@ Page Title="Log In" Language="C#" MasterPageFile="~/SiteMaster.master" Inherits="SmartPageTester.Account.Login" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Log In</h2>
    <asp:Login ID="LoginUser" runat="server" OnLoggedIn="LoginUser_LoggedIn" />
    <p><asp:HyperLink ID="RegisterHyperLink" runat="server">Register</asp:HyperLink> if you don't have an account.</p>
</asp:Content>

<%@ Page Title="About" Language="C#" MasterPageFile="~/SiteMaster.master" Inherits="SmartPageTester.About" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>About</h2>
    <p>A site that tries out the EldeLin library.</p>
</asp:Content>

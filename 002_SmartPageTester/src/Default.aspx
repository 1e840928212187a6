<%@ Page Title="Home" Language="C#" MasterPageFile="~/SiteMaster.master" Inherits="SmartPageTester._Default" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>SmartPage tester</h2>
    <p>Pages that keep their fields across postbacks with EldeLin's SmartPage.</p>
</asp:Content>

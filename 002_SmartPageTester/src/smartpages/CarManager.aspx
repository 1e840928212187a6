<%@ Page Title="Car manager" Language="C#" MasterPageFile="~/SiteMaster.master" Inherits="SmartPageTester.smartpages.CarManager" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <p>Type <asp:TextBox ID="txtType" runat="server" /></p>
    <p>Mark <asp:TextBox ID="txtMark" runat="server" /></p>
    <p>Engine <asp:TextBox ID="txtEngine" runat="server" /></p>
    <p>Pk <asp:TextBox ID="txtPk" runat="server" /></p>
    <p>Price <asp:TextBox ID="txtPrice" runat="server" /></p>
    <asp:Button ID="bntSave" runat="server" Text="Save" OnClick="ButtonSave" />
    <asp:GridView ID="carGrid" runat="server" />
</asp:Content>

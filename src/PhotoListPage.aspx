<%@ Page Language="C#" MasterPageFile="Site.master" AutoEventWireup="true" CodeBehind="PhotoListPage.aspx.cs" Inherits="PhotoListPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Label ID="Label1" runat="server" />
<asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:mirorelConnectionString %>" SelectCommand="select imageId, imagename from xhfc_tpbdtp where title=@title">
<SelectParameters><asp:QueryStringParameter Name="title" QueryStringField="Title" /></SelectParameters>
</asp:SqlDataSource>
<asp:GridView runat="server" DataSourceID="SqlDataSource1" AutoGenerateColumns="false" ShowHeader="false">
<Columns><asp:ImageField DataImageUrlField="imageId" /><asp:BoundField DataField="imagename" /></Columns>
</asp:GridView>
</asp:Content>

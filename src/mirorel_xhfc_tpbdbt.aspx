<%@ Page Language="C#" MasterPageFile="Site.master" AutoEventWireup="true" CodeBehind="mirorel_xhfc_tpbdbt.aspx.cs" Inherits="mirorel_xhfc_tpbdbt" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:mirorelConnectionString %>" SelectCommand="select title from xhfc_tpbdbt" />
<asp:GridView runat="server" DataSourceID="SqlDataSource1" AutoGenerateColumns="false" ShowHeader="false">
<Columns><asp:HyperLinkField DataTextField="title" DataNavigateUrlFields="title" DataNavigateUrlFormatString="PhotoListPage.aspx?Title={0}" /></Columns>
</asp:GridView>
</asp:Content>

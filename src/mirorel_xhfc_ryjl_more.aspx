<%@ Page Language="C#" MasterPageFile="Site.master" AutoEventWireup="true" CodeBehind="mirorel_xhfc_ryjl_more.aspx.cs" Inherits="mirorel_xhfc_ryjl_more" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:GridView ID="GridView1" runat="server" DataSourceID="SqlDataSource1" AutoGenerateColumns="false" ShowHeader="false">
<Columns><asp:BoundField DataField="title" /></Columns>
</asp:GridView>
<asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:mirorelConnectionString %>" SelectCommand="select title from xhfc_ryjlbt" />
</asp:Content>

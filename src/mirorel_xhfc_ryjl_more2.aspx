<%@ Page Language="C#" MasterPageFile="Site.master" AutoEventWireup="true" CodeBehind="mirorel_xhfc_ryjl_more2.aspx.cs" Inherits="mirorel_xhfc_ryjl_more2" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:mirorelConnectionString %>" SelectCommand="select Image from xhfc_ryjltp" />
<asp:GridView runat="server" DataSourceID="SqlDataSource1" AutoGenerateColumns="false" ShowHeader="false">
<Columns><asp:ImageField DataImageUrlField="Image" /></Columns>
</asp:GridView>
</asp:Content>

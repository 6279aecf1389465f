<%@ Page Language="C#" MasterPageFile="Site.master" AutoEventWireup="true" CodeBehind="mirorel_xhfc_tpbdbt.aspx.cs" Inherits="mirorel_xhfc_tpbdbt" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:mirorelConnectionString %>" SelectCommand="select title from xhfc_tpbdbt" />
<asp:Repeater runat="server" DataSourceID="SqlDataSource1"><ItemTemplate>
<a href="PhotoListPage.aspx?Title=<%# Uri.EscapeDataString(Eval("title").ToString()) %>"><%# Eval("title") %></a><br />
</ItemTemplate></asp:Repeater>
</asp:Content>

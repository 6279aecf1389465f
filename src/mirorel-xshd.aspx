<%@ Page Language="C#" MasterPageFile="Site.master" AutoEventWireup="true" CodeBehind="mirorel-xshd.aspx.cs" Inherits="mirorel_xshd2" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:mirorelConnectionString %>" SelectCommand="select title, nr, date from xshd_neirong order by id desc" />
<asp:GridView runat="server" DataSourceID="SqlDataSource1" AutoGenerateColumns="false" ShowHeader="false">
<Columns><asp:HyperLinkField DataTextField="title" DataNavigateUrlFields="nr" DataNavigateUrlFormatString="mirorel-xshd1.aspx?nr={0}" /><asp:BoundField DataField="date" /></Columns>
</asp:GridView>
</asp:Content>

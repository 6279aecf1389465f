<%@ Page Language="C#" MasterPageFile="Site.master" AutoEventWireup="true" CodeBehind="mirorel-xshd.aspx.cs" Inherits="mirorel_xshd2" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:mirorelConnectionString %>" SelectCommand="select title, nr, date from xshd_neirong order by id desc" />
<asp:Repeater runat="server" DataSourceID="SqlDataSource1"><ItemTemplate>
<a href="mirorel-xshd1.aspx?nr=<%# Uri.EscapeDataString(Eval("nr").ToString()) %>"><%# Eval("title") %></a> <%# Eval("date") %><br />
</ItemTemplate></asp:Repeater>
</asp:Content>

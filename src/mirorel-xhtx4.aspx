<%@ Page Language="C#" MasterPageFile="Site.master" AutoEventWireup="true" CodeBehind="mirorel-xhtx4.aspx.cs" Inherits="mirorel_xhtx4" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:mirorelConnectionString %>" SelectCommand="select fmimage, name from xhtx_qkh order by time" />
<asp:Repeater runat="server" DataSourceID="SqlDataSource1"><ItemTemplate>
<p><a href="mirorel_xhtx.aspx?fmimage=<%# Uri.EscapeDataString(Eval("fmimage").ToString()) %>"><img src="<%# Eval("fmimage") %>" alt="" /></a> <%# Eval("name") %></p>
</ItemTemplate></asp:Repeater>
</asp:Content>

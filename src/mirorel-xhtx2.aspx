<%@ Page Language="C#" MasterPageFile="Site.master" AutoEventWireup="true" CodeBehind="mirorel-xhtx2.aspx.cs" Inherits="mirorel_xhtx2" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Label ID="Label1" runat="server" />
<asp:SqlDataSource ID="SqlDataSource2" runat="server" ConnectionString="<%$ ConnectionStrings:mirorelConnectionString %>" SelectCommand="select title, nrdizhi from xhtx_qkml where time=@time order by no" OnSelecting="SqlDataSource2_Selecting">
<SelectParameters><asp:QueryStringParameter Name="time" QueryStringField="time" /></SelectParameters>
</asp:SqlDataSource>
<asp:Repeater runat="server" DataSourceID="SqlDataSource2"><ItemTemplate>
<p><a href="mirorel-xhtx3.aspx?nrdizhi=<%# Uri.EscapeDataString(Eval("nrdizhi").ToString()) %>"><%# Eval("title") %></a></p>
</ItemTemplate></asp:Repeater>
<asp:Button ID="Button1" runat="server" Text="返回" OnClick="Button1_Click" />
</asp:Content>

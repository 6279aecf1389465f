<%@ Page Language="C#" MasterPageFile="Admin.master" AutoEventWireup="true" CodeBehind="mirorel-xshdht2.aspx.cs" Inherits="mirorel_xshdht2" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:mirorelConnectionString %>" SelectCommand="select id, title from xshd_neirong" />
<asp:DropDownList ID="DropDownList4" runat="server" DataSourceID="SqlDataSource1" DataTextField="title" DataValueField="id" AppendDataBoundItems="true" AutoPostBack="true" OnSelectedIndexChanged="DropDownList4_SelectedIndexChanged">
<asp:ListItem Value="">请选择</asp:ListItem>
</asp:DropDownList>
<asp:Label ID="Label1" runat="server" /> <asp:Label ID="Label9" runat="server" />
<asp:Button ID="Button4" runat="server" Text="删除" OnClick="Button4_Click1" />
<asp:Button ID="Button3" runat="server" Text="返回" Visible="false" OnClick="Button3_Click" />
<asp:Button ID="Button1" runat="server" Text="返回" OnClick="Button1_Click" />
</asp:Content>

<%@ Page Language="C#" MasterPageFile="Site.master" AutoEventWireup="true" CodeBehind="htdl.aspx.cs" Inherits="mirorel_htdl" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Label ID="Label1" runat="server" Text="用户名" /> <asp:TextBox ID="TextBox1" runat="server" />
<asp:Label ID="Label2" runat="server" Text="密码" /> <asp:TextBox ID="TextBox2" runat="server" TextMode="Password" />
<asp:Button ID="Button1" runat="server" Text="登录" OnClick="Button1_Click" />
<asp:Button ID="Button2" runat="server" Text="返回首页" OnClick="Button2_Click" />
</asp:Content>

<%@ Page Language="C#" MasterPageFile="Admin.master" AutoEventWireup="true" CodeBehind="mirorel_xhfc_tpbdbt_ht.aspx.cs" Inherits="mirorel_xhfc_tpbdbt_ht" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Label ID="Label1" runat="server" Text="相册标题" /> <asp:TextBox ID="TextBox1" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBox1" ErrorMessage="*" />
<asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" />
<asp:Label ID="Label5" runat="server" Visible="false" />
<asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:mirorelConnectionString %>" SelectCommand="select title from xhfc_tpbdbt" />
<asp:GridView ID="GridView1" runat="server" DataSourceID="SqlDataSource1" />
</asp:Content>

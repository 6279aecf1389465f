<%@ Page Language="C#" MasterPageFile="Admin.master" AutoEventWireup="true" CodeBehind="mirorel_xhfc_ryjlbt_ht.aspx.cs" Inherits="mirorel_xhfc_ryjlbt_ht" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Label ID="Label1" runat="server" Text="荣誉标题" /> <asp:TextBox ID="TextBox1" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="TextBox1" ErrorMessage="*" />
<asp:Button ID="Button1" runat="server" Text="添加" OnClick="Button1_Click" />
<asp:Label ID="Label2" runat="server" Visible="false" />
<asp:GridView ID="GridView1" runat="server" DataSourceID="SqlDataSource2" />
<asp:SqlDataSource ID="SqlDataSource2" runat="server" ConnectionString="<%$ ConnectionStrings:mirorelConnectionString %>" SelectCommand="select title from xhfc_ryjlbt" />
</asp:Content>

<%@ Page Language="C#" MasterPageFile="Site.master" AutoEventWireup="true" CodeBehind="mirorel-xhfc-ryjltp.aspx.cs" Inherits="mirorel_xhfc_ryjltp" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:mirorelConnectionString %>" SelectCommand="select Image from xhfc_ryjltp" />
<asp:GridView runat="server" DataSourceID="SqlDataSource1" AutoGenerateColumns="false" ShowHeader="false">
<Columns><asp:ImageField DataImageUrlField="Image" /></Columns>
</asp:GridView>
<asp:Button ID="Button1" runat="server" Text="荣誉标题" OnClick="Button1_Click" />
<asp:Button ID="Button2" runat="server" Text="全部图片" OnClick="Button2_Click" />
</asp:Content>

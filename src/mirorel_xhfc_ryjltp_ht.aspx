<%@ Page Language="C#" MasterPageFile="Admin.master" AutoEventWireup="true" CodeBehind="mirorel_xhfc_ryjltp_ht.aspx.cs" Inherits="mirorel_xhfc_ryjltp_ht" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:FileUpload ID="FileUpload1" runat="server" />
<asp:Button ID="Button1" runat="server" Text="上传" OnClick="Button1_Click" />
<asp:Label ID="Label5" runat="server" Visible="false" />
<asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:mirorelConnectionString %>" SelectCommand="select Image from xhfc_ryjltp" DeleteCommand="delete from xhfc_ryjltp where Image=@Image" />
<asp:GridView ID="GridView1" runat="server" DataSourceID="SqlDataSource1" DataKeyNames="Image" AutoGenerateColumns="false" ShowHeader="false" OnRowCommand="GridView1_RowCommand">
<Columns><asp:ImageField DataImageUrlField="Image" /><asp:BoundField DataField="Image" />
<asp:TemplateField><ItemTemplate><asp:LinkButton runat="server" CommandName="Delete" Text="删除" /></ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
</asp:Content>

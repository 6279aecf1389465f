<%@ Page Language="C#" MasterPageFile="Admin.master" AutoEventWireup="true" CodeBehind="mirorel_sy_cwlsh_ht.aspx.cs" Inherits="mirorel_sy_cwlsh_ht" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
图片 <asp:FileUpload ID="FileUpload1" runat="server" />
文档 <asp:FileUpload ID="FileUpload2" runat="server" />
<asp:Button ID="Button1" runat="server" Text="上传" OnClick="Button1_Click" />
<asp:GridView ID="GridView1" runat="server" DataSourceID="SqlDataSource1" AutoGenerateColumns="False" ShowHeader="False" DataKeyNames="image,id" OnRowCommand="GridView1_RowCommand">
<Columns><asp:ImageField DataImageUrlField="image" /><asp:BoundField DataField="id" /><asp:TemplateField><ItemTemplate><asp:LinkButton runat="server" CommandName="Delete" Text="删除" /></ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
<asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:mirorelConnectionString %>" SelectCommand="select image, id from sy_cwlsh" DeleteCommand="delete from sy_cwlsh where image = @image and id = @id" />
</asp:Content>

<%@ Page Language="C#" MasterPageFile="Admin.master" AutoEventWireup="true" CodeBehind="ImageLinkAdminPage.aspx.cs" Inherits="ImageLinkAdminPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:mirorelConnectionString %>" SelectCommand="select title from xhfc_tpbdbt" />
相册 <asp:DropDownList ID="DropDownList1" runat="server" DataSourceID="SqlDataSource1" DataTextField="title" />
名称 <asp:TextBox ID="TextBox2" runat="server" />
<asp:FileUpload ID="FileUpload1" runat="server" />
<asp:Button ID="Button1" runat="server" Text="上传" OnClick="Button1_Click" />
<asp:Label ID="Label5" runat="server" Visible="false" />
<asp:SqlDataSource ID="SqlDataSource2" runat="server" ConnectionString="<%$ ConnectionStrings:mirorelConnectionString %>" SelectCommand="select imageId, title, imagename from xhfc_tpbdtp" DeleteCommand="delete from xhfc_tpbdtp where imageId=@ImageId" />
<asp:GridView ID="GridView1" runat="server" DataSourceID="SqlDataSource2" DataKeyNames="ImageId" AutoGenerateColumns="false" ShowHeader="false" OnRowCommand="GridView1_RowCommand">
<Columns><asp:ImageField DataImageUrlField="imageId" /><asp:BoundField DataField="title" /><asp:BoundField DataField="imagename" />
<asp:TemplateField><ItemTemplate><asp:LinkButton runat="server" CommandName="Delete" Text="删除" /></ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
</asp:Content>

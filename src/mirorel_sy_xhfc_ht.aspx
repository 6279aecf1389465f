<%@ Page Language="C#" MasterPageFile="Admin.master" AutoEventWireup="true" CodeBehind="mirorel_sy_xhfc_ht.aspx.cs" Inherits="mirorel_sy_xhfc_ht" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
相册 <asp:DropDownList ID="DropDownList1" runat="server" DataSourceID="SqlDataSource2" DataTextField="title" />
图片 <asp:FileUpload ID="FileUpload1" runat="server" />
<asp:Button ID="Button1" runat="server" Text="上传" OnClick="Button1_Click" />
<asp:GridView ID="GridView1" runat="server" DataSourceID="SqlDataSource1" AutoGenerateColumns="False" ShowHeader="False" DataKeyNames="ImageId" OnRowCommand="GridView1_RowCommand1">
<Columns><asp:ImageField DataImageUrlField="ImageId" /><asp:BoundField DataField="ImageName" /><asp:TemplateField><ItemTemplate><asp:LinkButton runat="server" CommandName="Delete" Text="删除" /></ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
<asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:mirorelConnectionString %>" SelectCommand="select ImageName, ImageId from sy_xhfc" DeleteCommand="delete from sy_xhfc where ImageId = @ImageId" />
<asp:SqlDataSource ID="SqlDataSource2" runat="server" ConnectionString="<%$ ConnectionStrings:mirorelConnectionString %>" SelectCommand="select title from xhfc_tpbdbt" />
</asp:Content>

<%@ Page Language="C#" MasterPageFile="Admin.master" AutoEventWireup="true" CodeBehind="mirorel_sy_xhxw_ht.aspx.cs" Inherits="mirorel_sy_xhxw_ht" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
文件(.mht) <asp:FileUpload ID="FileUpload1" runat="server" />
标题 <asp:TextBox ID="TextBox1" runat="server" />
时间 <asp:TextBox ID="TextBox2" runat="server" />
来源 <asp:TextBox ID="TextBox3" runat="server" />
<asp:Button ID="Button1" runat="server" Text="上传" OnClick="Button1_Click" />
<asp:GridView ID="GridView1" runat="server" DataSourceID="SqlDataSource1" AutoGenerateColumns="False" ShowHeader="False" DataKeyNames="id" OnRowCommand="GridView1_RowCommand">
<Columns><asp:BoundField DataField="title" /><asp:BoundField DataField="time" /><asp:BoundField DataField="id" /><asp:TemplateField><ItemTemplate><asp:LinkButton runat="server" CommandName="Delete" Text="删除" /></ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
<asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:mirorelConnectionString %>" SelectCommand="select id, time, title from sy_xhxw order by time desc" DeleteCommand="delete from sy_xhxw where id = @id" />
</asp:Content>

<%@ Page Language="C#" MasterPageFile="Site.master" AutoEventWireup="true" CodeBehind="mirorel_fzjg_fy_md.aspx.cs" Inherits="mirorel_fzjg_fy_md" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:GridView ID="GridView1" runat="server" DataSourceID="SqlDataSource1" AutoGenerateColumns="False" DataKeyNames="dizhi" OnRowCreated="GridView1_RowCreated">
<Columns>
<asp:BoundField DataField="jieshu" HeaderText="届数" />
<asp:BoundField DataField="time" HeaderText="时间" />
<asp:BoundField DataField="didian" HeaderText="地点" />
<asp:TemplateField><ItemTemplate><asp:Button ID="Button1" runat="server" Text="查看" /></ItemTemplate></asp:TemplateField>
</Columns>
</asp:GridView>
<asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:mirorelConnectionString %>" SelectCommand="select * from fzjg_fy" />
<asp:TextBox ID="TextBox1" runat="server" />
时间 <asp:TextBox ID="TextBox2" runat="server" />
地点 <asp:TextBox ID="TextBox3" runat="server" />
<iframe id="MemberFrame" runat="server"></iframe>
</asp:Content>

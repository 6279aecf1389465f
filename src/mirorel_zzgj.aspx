<%@ Page Language="C#" MasterPageFile="Site.master" AutoEventWireup="true" CodeBehind="mirorel_zzgj.aspx.cs" Inherits="mirorel_zzgj" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:TextBox ID="TextBox1" runat="server" />
时间 <asp:TextBox ID="TextBox2" runat="server" />
地点 <asp:TextBox ID="TextBox3" runat="server" />
<iframe id="iframe1" runat="server"></iframe>
<asp:TextBox ID="TextBox4" runat="server" />
时间 <asp:TextBox ID="TextBox5" runat="server" />
地点 <asp:TextBox ID="TextBox6" runat="server" />
<iframe id="iframe2" runat="server"></iframe>
<asp:GridView ID="GridView1" runat="server" DataSourceID="SqlDataSource1" AutoGenerateColumns="False" DataKeyNames="id,idi,title,time,dd,titlei,timei,ddi" OnRowCommand="GridView1_RowCommand">
<Columns><asp:TemplateField><ItemTemplate><asp:LinkButton runat="server" Text='<%# Eval("title") %>' /></ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
<asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:mirorelConnectionString %>" SelectCommand="select * from zzgj" />
</asp:Content>

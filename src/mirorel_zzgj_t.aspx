<%@ Page Language="C#" MasterPageFile="Site.master" AutoEventWireup="true" CodeBehind="mirorel_zzgj_t.aspx.cs" Inherits="mirorel_zzgj_t" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:GridView ID="GridView1" runat="server" DataSourceID="SqlDataSource1" AutoGenerateColumns="False" DataKeyNames="id,idi,title,time,dd,titlei,timei,ddi" OnRowCommand="GridView1_RowCommand">
<Columns><asp:TemplateField><ItemTemplate><asp:LinkButton runat="server" Text='<%# Eval("title") %>' /></ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
<asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:mirorelConnectionString %>" SelectCommand="select * from zzgj" />
</asp:Content>

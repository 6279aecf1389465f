<%@ Page Language="C#" MasterPageFile="Site.master" AutoEventWireup="true" CodeBehind="mirorel_sy_tztg_more.aspx.cs" Inherits="mirorel_sy_tztg_more" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:GridView ID="GridView1" runat="server" DataSourceID="SqlDataSource1" AutoGenerateColumns="False" ShowHeader="False" DataKeyNames="id,time,title,ly" OnRowCommand="GridView1_RowCommand">
<Columns><asp:TemplateField><ItemTemplate><asp:LinkButton runat="server" CommandName="aa" Text='<%# Eval("title") %>' /></ItemTemplate></asp:TemplateField><asp:BoundField DataField="time" /><asp:BoundField DataField="ly" /></Columns>
</asp:GridView>
<asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:mirorelConnectionString %>" SelectCommand="select id, time, title, ly from sy_tztg order by time desc" />
</asp:Content>

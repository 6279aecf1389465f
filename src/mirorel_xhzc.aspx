<%@ Page Language="C#" MasterPageFile="Site.master" AutoEventWireup="true" CodeBehind="mirorel_xhzc.aspx.cs" Inherits="mirorel_xhzc" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
日期 <asp:TextBox ID="TextBox1" runat="server" />
<iframe id="my" runat="server"></iframe>
</asp:Content>

<%@ Page Language="C#" MasterPageFile="Site.master" AutoEventWireup="true" CodeBehind="mirorel_sy_xhxw_dj.aspx.cs" Inherits="mirorel_sy_xhxw_dj" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:TextBox ID="TextBox1" runat="server" ReadOnly="True" />
<asp:TextBox ID="TextBox6" runat="server" ReadOnly="True" Text="时间" /><asp:TextBox ID="TextBox2" runat="server" ReadOnly="True" />
<asp:TextBox ID="TextBox8" runat="server" ReadOnly="True" Text="来源" /><asp:TextBox ID="TextBox3" runat="server" ReadOnly="True" />
<iframe id="qwe" runat="server" width="100%" height="600"></iframe>
</asp:Content>

<%@ Page Language="C#" MasterPageFile="Site.master" AutoEventWireup="true" CodeBehind="mirorel_xhtx.aspx.cs" Inherits="mirorel_xhtx" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:ImageButton ID="ImageButton1" runat="server" OnClick="ImageButton1_Click" />
<asp:Label ID="Label1" runat="server" />
<asp:Button ID="Button1" runat="server" Text="返回" OnClick="Button1_Click" />
</asp:Content>

<%@ Page Language="C#" MasterPageFile="Site.master" AutoEventWireup="true" CodeBehind="mirorel-xshd1.aspx.cs" Inherits="mirorel_xshd1" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Label ID="Label1" runat="server" />
<iframe id="iframe1" runat="server"></iframe>
<asp:Button ID="Button1" runat="server" Text="返回" OnClick="Button1_Click" />
</asp:Content>

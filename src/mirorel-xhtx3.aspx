<%@ Page Language="C#" MasterPageFile="Site.master" AutoEventWireup="true" CodeBehind="mirorel-xhtx3.aspx.cs" Inherits="mirorel_xhtx3" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Label ID="Label1" runat="server" />
<iframe id="iframe1" runat="server"></iframe>
<asp:Button ID="Button1" runat="server" Text="下一篇" OnClick="Button1_Click" />
<asp:Button ID="Button2" runat="server" Text="返回目录" OnClick="Button2_Click" />
<asp:Button ID="Button3" runat="server" Text="返回期刊" OnClick="Button3_Click" />
</asp:Content>

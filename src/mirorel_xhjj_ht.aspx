<%@ Page Language="C#" MasterPageFile="Admin.master" AutoEventWireup="true" CodeBehind="mirorel_xhjj_ht.aspx.cs" Inherits="mirorel_xhjj_ht" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
协会简介 <asp:FileUpload ID="FileUpload1" runat="server" /> <asp:Button ID="Button3" runat="server" Text="更新" OnClick="Button3_Click" />
</asp:Content>

<%@ Page Language="C#" MasterPageFile="Site.master" AutoEventWireup="true" CodeBehind="mirorel_xhjj.aspx.cs" Inherits="mirorel_xhjj" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<iframe id="my" runat="server"></iframe>
</asp:Content>

<%@ Page Language="C#" MasterPageFile="Site.master" AutoEventWireup="true" CodeBehind="mirorel_fzjg_yx.aspx.cs" Inherits="mirorel_fzjg_yx" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<iframe id="my" runat="server"></iframe>
</asp:Content>

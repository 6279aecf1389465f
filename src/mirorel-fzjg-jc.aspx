<%@ Page Language="C#" MasterPageFile="Site.master" AutoEventWireup="true" CodeBehind="mirorel-fzjg-jc.aspx.cs" Inherits="mirorel_fzjg_jc" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<iframe id="DutyFrame" runat="server"></iframe>
</asp:Content>

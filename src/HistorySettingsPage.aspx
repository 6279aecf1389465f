<%@ Page Language="C#" MasterPageFile="Site.master" AutoEventWireup="true" CodeBehind="HistorySettingsPage.aspx.cs" Inherits="HistorySettingsPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<iframe id="DutyFrame" runat="server"></iframe>
</asp:Content>

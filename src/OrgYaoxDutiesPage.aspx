<%@ Page Language="C#" MasterPageFile="Site.master" AutoEventWireup="true" CodeBehind="OrgYaoxDutiesPage.aspx.cs" Inherits="OrgYaoxDutiesPage" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<iframe id="DutyFrame" runat="server"></iframe>
</asp:Content>

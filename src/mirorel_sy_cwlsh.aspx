<%@ Page Language="C#" MasterPageFile="Site.master" AutoEventWireup="true" CodeBehind="mirorel_sy_cwlsh.aspx.cs" Inherits="mirorel_sy_cwlsh" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<iframe id="ContentFrame" runat="server" width="100%" height="600"></iframe>
</asp:Content>

<%@ Page Language="C#" MasterPageFile="Admin.master" AutoEventWireup="true" CodeBehind="mmgl.aspx.cs" Inherits="mirorel_mmgl" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Label ID="Label1" runat="server" Text="原密码" /> <asp:TextBox ID="TextBox1" runat="server" TextMode="Password" />
<asp:Label ID="Label2" runat="server" Text="新密码" /> <asp:TextBox ID="TextBox2" runat="server" TextMode="Password" />
<asp:Label ID="Label3" runat="server" Text="确认新密码" /> <asp:TextBox ID="TextBox3" runat="server" TextMode="Password" />
<asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="TextBox3" ControlToCompare="TextBox2" EnableClientScript="False" ErrorMessage="两次输入的密码不一致" />
<asp:Button ID="Button1" runat="server" Text="修改密码" OnClick="Button1_Click" />
</asp:Content>

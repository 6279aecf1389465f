<%@ Page Language="C#" MasterPageFile="Admin.master" AutoEventWireup="true" CodeBehind="mirorel-xshdht.aspx.cs" Inherits="mirorel_xshdht1" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<asp:Label ID="Label1" runat="server" Text="标题" /> <asp:TextBox ID="TextBox1" runat="server" />
<asp:Button ID="Button1" runat="server" Text="确定" />
<asp:Label ID="Label2" runat="server" Text="日期" /> <asp:DropDownList ID="DropDownList1" runat="server" />
<asp:Label ID="Label3" runat="server" Text="年" /> <asp:DropDownList ID="DropDownList2" runat="server" />
<asp:Label ID="Label4" runat="server" Text="月" /> <asp:DropDownList ID="DropDownList3" runat="server" />
<asp:Label ID="Label5" runat="server" Text="日" />
<asp:Button ID="Button2" runat="server" Text="删除活动" OnClick="Button2_Click" />
<asp:Label ID="Label6" runat="server" Text="文件(.mht)" /> <asp:FileUpload ID="FileUpload1" runat="server" />
<asp:Label ID="Label7" runat="server" Visible="false" />
<asp:Button ID="Button3" runat="server" Text="上传" OnClick="Button3_Click" />
</asp:Content>

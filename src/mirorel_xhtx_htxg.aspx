<%@ Page Language="C#" MasterPageFile="Admin.master" AutoEventWireup="true" CodeBehind="mirorel_xhtx_htxg.aspx.cs" Inherits="mirorel_xhtx_htxg" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
年 <asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" />
月 <asp:DropDownList ID="DropDownList2" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList2_SelectedIndexChanged"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem></asp:DropDownList>
<asp:Label ID="Label25" runat="server" />
<p>封面 <input type="file" name="File1" /> <asp:Button ID="Button1" runat="server" Text="更换封面" OnClick="Button1_Click" /></p>
<p>文章1 <input type="file" name="File2" /> 标题 <asp:TextBox ID="TextBox1" runat="server" /></p>
<p>文章2 <input type="file" name="File3" /> 标题 <asp:TextBox ID="TextBox2" runat="server" /></p>
<p>文章3 <input type="file" name="File4" /> 标题 <asp:TextBox ID="TextBox3" runat="server" /></p>
<p>文章4 <input type="file" name="File5" /> 标题 <asp:TextBox ID="TextBox4" runat="server" /></p>
<p>文章5 <input type="file" name="File6" /> 标题 <asp:TextBox ID="TextBox5" runat="server" /></p>
<p>文章6 <input type="file" name="File7" /> 标题 <asp:TextBox ID="TextBox6" runat="server" /></p>
<p>文章7 <input type="file" name="File8" /> 标题 <asp:TextBox ID="TextBox7" runat="server" /></p>
<p>文章8 <input type="file" name="File9" /> 标题 <asp:TextBox ID="TextBox8" runat="server" /></p>
<p>文章9 <input type="file" name="File10" /> 标题 <asp:TextBox ID="TextBox9" runat="server" /></p>
<p>文章10 <input type="file" name="File11" /> 标题 <asp:TextBox ID="TextBox10" runat="server" /></p>
<asp:Button ID="Button2" runat="server" Text="更换文章" OnClick="Button2_Click" />
</asp:Content>

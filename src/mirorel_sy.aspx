<%@ Page Language="C#" MasterPageFile="Site.master" AutoEventWireup="true" CodeBehind="mirorel_sy.aspx.cs" Inherits="mirorel_sy" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
<a id="slide" href="#"><img alt="" /></a>
<script type="text/javascript">
var p = (<%= pics %>).split('|'), l = (<%= links %>).split('|'), t = (<%= texts %>).split('|'), n = 0;
function slide() { var a = document.getElementById('slide'); a.href = l[n]; a.title = t[n]; a.firstChild.src = p[n]; n = (n + 1) % p.length; }
slide(); setInterval(slide, 3000);
</script>
<asp:SqlDataSource ID="SqlDataSource5" runat="server" ConnectionString="<%$ ConnectionStrings:mirorelConnectionString %>" SelectCommand="select ImageId, ImageName from sy_xhfc" />
<h3>通知公告 <a href="mirorel_sy_tztg_more.aspx">更多</a></h3>
<asp:GridView ID="GridView1" runat="server" DataSourceID="SqlDataSource1" AutoGenerateColumns="False" ShowHeader="False" AllowPaging="True" PageSize="6" PagerSettings-Visible="False" DataKeyNames="id,time,title,ly" OnRowCommand="GridView1_RowCommand1">
<Columns><asp:TemplateField><ItemTemplate><asp:LinkButton runat="server" Text='<%# Eval("title") %>' /></ItemTemplate></asp:TemplateField><asp:BoundField DataField="time" /></Columns>
</asp:GridView>
<asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:mirorelConnectionString %>" SelectCommand="select id, time, title, ly from sy_tztg order by time desc" />
<h3>协会新闻 <a href="mirorel_sy_xhxw_more.aspx">更多</a></h3>
<asp:GridView ID="GridView2" runat="server" DataSourceID="SqlDataSource2" AutoGenerateColumns="False" ShowHeader="False" AllowPaging="True" PageSize="6" PagerSettings-Visible="False" DataKeyNames="id,time,title,ly" OnRowCommand="GridView2_RowCommand">
<Columns><asp:TemplateField><ItemTemplate><asp:LinkButton runat="server" Text='<%# Eval("title") %>' /></ItemTemplate></asp:TemplateField><asp:BoundField DataField="time" /></Columns>
</asp:GridView>
<asp:SqlDataSource ID="SqlDataSource2" runat="server" ConnectionString="<%$ ConnectionStrings:mirorelConnectionString %>" SelectCommand="select id, time, title, ly from sy_xhxw order by time desc" />
<h3>科普知识 <a href="mirorel_sy_kpzs_more.aspx">更多</a></h3>
<asp:GridView ID="GridView3" runat="server" DataSourceID="SqlDataSource3" AutoGenerateColumns="False" ShowHeader="False" AllowPaging="True" PageSize="6" PagerSettings-Visible="False" DataKeyNames="id,time,title,ly" OnRowCommand="GridView3_RowCommand">
<Columns><asp:TemplateField><ItemTemplate><asp:LinkButton runat="server" Text='<%# Eval("title") %>' /></ItemTemplate></asp:TemplateField><asp:BoundField DataField="time" /></Columns>
</asp:GridView>
<asp:SqlDataSource ID="SqlDataSource3" runat="server" ConnectionString="<%$ ConnectionStrings:mirorelConnectionString %>" SelectCommand="select id, time, title, ly from sy_kpzs order by time desc" />
<h3>常务理事会</h3>
<asp:DataList ID="DataList1" runat="server" DataSourceID="SqlDataSource4" DataKeyField="id" RepeatDirection="Horizontal">
<ItemTemplate><asp:ImageButton ID="ImageButton1" runat="server" ImageUrl='<%# Eval("image") %>' OnClick="ImageButton1_Click1" /></ItemTemplate>
</asp:DataList>
<asp:SqlDataSource ID="SqlDataSource4" runat="server" ConnectionString="<%$ ConnectionStrings:mirorelConnectionString %>" SelectCommand="select image, id from sy_cwlsh" />
<asp:Button ID="Button1" runat="server" Text="协会通讯" OnClick="Button1_Click" />
</asp:Content>

<%@ Page Language="C#" MasterPageFile="~/Site.master" Inherits="ASP.manage_Mail_TypeInfo" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <table>
        <tr><th>名称</th><th>邮箱</th><th>时间</th><th>操作</th></tr>
        <asp:Repeater ID="Repeater1" runat="server"><ItemTemplate>
        <tr><td><%# Eval("FromName") %></td><td><%# Eval("Remail") %></td><td><%# Eval("CreateTime") %></td><td><a href='MailSet.aspx?ID=<%# Eval("ID") %>'>修改</a></td></tr>
        </ItemTemplate></asp:Repeater>
    </table>
</asp:Content>

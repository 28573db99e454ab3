<%@ Page Language="C#" MasterPageFile="~/Site.master" Inherits="ASP.manage_Mail_TypeSet" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    <table>
        <tr><th>ID</th><th>类别名称</th><th>操作</th></tr>
        <asp:Repeater ID="Repeater1" runat="server" OnItemCommand="Lnk_Click"><ItemTemplate>
        <tr><td><%# Eval("ID") %></td><td><a href='TypeInfo.aspx?Type=<%# Eval("ID") %>'><%# Eval("TypeName") %></a></td>
            <td><a href='MailType.aspx?Type=<%# Eval("ID") %>'>修改</a> <asp:LinkButton runat="server" CommandName="DeleteAdmin" CommandArgument='<%# Eval("ID") %>' Text="删除" /></td></tr>
        </ItemTemplate></asp:Repeater>
    </table>
    共<asp:Label ID="Allnum" runat="server" />条 <asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Nextpage" runat="server" />
    <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
    页次：<asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageSize" runat="server" />页 <asp:Label ID="pagess" runat="server" />
    每页<asp:TextBox ID="txtPage" runat="server" AutoPostBack="true" OnTextChanged="txtPage_TextChanged" CausesValidation="true" Columns="3" />条
    <asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="txtPage" Type="Integer" MinimumValue="1" MaximumValue="9999" ErrorMessage="请输入 1 到 9999 的数字" />
    转到第<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" />页
</asp:Content>

<%@ Page Language="C#" MasterPageFile="~/Site.master" Inherits="ASP.manage_Mail_MailSet" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    名称：<asp:TextBox ID="tbxUserName" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbxUserName" ErrorMessage="请输入名称" /><br />
    邮箱：<asp:TextBox ID="tbxUserMail" runat="server" />
    <asp:RequiredFieldValidator ID="ReqTxtEmail" runat="server" ControlToValidate="tbxUserMail" ErrorMessage="请输入邮箱" />
    <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="tbxUserMail" EnableClientScript="false" ValidationExpression="^[\w-]+(\.[\w-]+)*@[\w-]+(\.[\w-]+)+$" ErrorMessage="邮箱格式不正确" /><br />
    类别：<asp:DropDownList ID="Type" runat="server" />
    <asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" />
</asp:Content>

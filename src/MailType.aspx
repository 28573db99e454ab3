<%@ Page Language="C#" MasterPageFile="~/Site.master" Inherits="ASP.manage_Mail_MailType" %>
<asp:Content ContentPlaceHolderID="Main" runat="server">
    类别名称：<asp:TextBox ID="tbxTypeName" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbxTypeName" ErrorMessage="请输入类别名称" />
    <asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" />
</asp:Content>

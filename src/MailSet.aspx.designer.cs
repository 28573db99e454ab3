namespace ASP {

    public partial class manage_Mail_MailSet {
        protected global::System.Web.UI.WebControls.TextBox tbxUserName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.TextBox tbxUserMail;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator ReqTxtEmail;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected global::System.Web.UI.WebControls.DropDownList Type;
        protected global::System.Web.UI.WebControls.Button Button1;
    }
}

namespace ASP {

    public partial class manage_Mail_MailType {
        protected global::System.Web.UI.WebControls.TextBox tbxTypeName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.Button Button1;
    }
}

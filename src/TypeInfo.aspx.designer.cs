namespace ASP {

    public partial class manage_Mail_TypeInfo {
        protected global::System.Web.UI.WebControls.Repeater Repeater1;
    }
}

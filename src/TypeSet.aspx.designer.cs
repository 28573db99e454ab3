namespace ASP {

    public partial class manage_Mail_TypeSet {
        protected global::System.Web.UI.WebControls.Repeater Repeater1;
        protected global::System.Web.UI.WebControls.Label Allnum;
        protected global::System.Web.UI.WebControls.Label Toppage;
        protected global::System.Web.UI.WebControls.Label Nextpage;
        protected global::System.Web.UI.WebControls.Label Downpage;
        protected global::System.Web.UI.WebControls.Label Endpage;
        protected global::System.Web.UI.WebControls.Label Nowpage;
        protected global::System.Web.UI.WebControls.Label PageSize;
        protected global::System.Web.UI.WebControls.Label pagess;
        protected global::System.Web.UI.WebControls.TextBox txtPage;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
        protected global::System.Web.UI.WebControls.RangeValidator RangeValidator1;
    }
}

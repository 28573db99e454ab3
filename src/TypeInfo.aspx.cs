/*
 * Lists the mail entries whose Type field equals the Type request value; the repeater is bound
 * only when that query returns rows, so an unknown or absent type leaves it empty.
 */
namespace ASP {
    using System;
    using System.Data;
    using ZoomLa.BLL;
    using ZoomLa.Common;
    using ZoomLa.Model;

    public partial class manage_Mail_TypeInfo : CustomerPageAction {
        M_MailType mm = new M_MailType();
        M_MailReceive mo = new M_MailReceive();
        B_MailReceive bmr = new B_MailReceive();
        DataTable dt = new DataTable();
        protected void Page_Load(object sender, EventArgs e) {
            if (!string.IsNullOrEmpty(Request["Type"])) {
                dt = bmr.SelByField("Type", Request["Type"]);
                if (dt != null && dt.Rows.Count > 0) {
                    Repeater1.DataSource = dt;
                    Repeater1.DataBind();
                }
            }
            // The breadcrumb here is fixed text with no links.
            Call.SetBreadCrumb(Master, "<li>用户管理</li><li>邮箱管理</li><li>邮箱类型</li>");
          }
    }
}

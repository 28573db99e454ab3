/*
 * Writes breadcrumb HTML through a master page; throws if its BreadCrumb control is missing or not
 * a Literal.
 */
namespace ZoomLa.Common {
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public class Call {
        //把导航的 HTML 放进母版页的 BreadCrumb 控件
        public static void SetBreadCrumb(MasterPage master, string html) {
            ((Literal)master.FindControl("BreadCrumb")).Text = html;
        }
    }
}

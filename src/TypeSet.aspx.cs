/*
 * Shows the mail types in a paged repeater and deletes a type together with its mail entries.
 * Paging state travels two ways: the pager links put the page number and page size in the query
 * string, while the page dropdown and the page-size box post them back. Bind reads both and
 * rebuilds the repeater, the link labels and the dropdown on each call.
 */
namespace ASP {
    using System;
    using System.Data;
    using System.Web.UI.WebControls;
    using ZoomLa.BLL;
    using ZoomLa.Common;
    using ZoomLa.Model;

    public partial class manage_Mail_TypeSet : CustomerPageAction {
        M_MailType mm = new M_MailType();
        B_MailType bm = new B_MailType();
        B_MailReceive br = new B_MailReceive();
        DataTable dt = new DataTable();
        protected void Page_Load(object sender, EventArgs e) {
            if (!IsPostBack) {
                bind();
            }
            Call.SetBreadCrumb(Master, "<li><a href='" + customPath2 + "I/Main.aspx'>工作台</a></li><li><a href='" + customPath2 + "I/User/UserManage.aspx'>用户管理</a><li><a href='Mail.aspx'>邮件列表</a></li><li class='active'>类别列表<a href='MailSet.aspx'>[添加邮箱]</a> <a href='MailType.aspx'>[添加类别]</a></li>");
        }
        protected void bind() {
            dt = bm.Sel();
            // An empty type table leaves the repeater and the pager controls unbound.
            if (dt != null && dt.Rows.Count > 0) {
                mm.ID = Convert.ToInt32(dt.Rows[0]["ID"]);
                mm.TypeName = dt.Rows[0]["TypeName"].ToString();
                Bind(dt);
            }
        }
        protected void Lnk_Click(object sender, RepeaterCommandEventArgs e) {
            if (e.CommandName == "DeleteAdmin") {
                // The type's mail entries are removed first, and the type itself is deleted only
                // if that succeeds; the redirect reloads the list as a fresh GET only when both
                // deletions succeed.
                if (br.DelType(Convert.ToInt32(e.CommandArgument))) {
                    if (bm.DelType(Convert.ToInt32(e.CommandArgument))) {
                        bind();
                        Response.Redirect("TypeSet.aspx");
                    }
                }
            }
        }
        protected void Bind(DataTable dt) {
            int pageP;
            // A posted dropdown value wins over the CurrentPage query value. Both are 1-based, and
            // a missing or 0 value falls to page 1.
            if (Request.Form[DropDownList1.UniqueID] != null) {
                pageP = Convert.ToInt32(Request.Form[DropDownList1.UniqueID]);
            }
            else {
                pageP = Convert.ToInt32(Request.QueryString["CurrentPage"]);
            }
            if (pageP <= 0) {//0表示第一页
                pageP = 1;
            }
            PagedDataSource pdsi = new PagedDataSource();
            pdsi.DataSource = dt.DefaultView;
            pdsi.AllowPaging = true;
            // The page size is 20 by default, replaced by txtPage from the query string, and then
            // by a posted txtPage, which wins.
            pdsi.PageSize = 20;
            if (Request.QueryString["txtPage"] != null && Request.QueryString["txtPage"] != "") {
                pdsi.PageSize = Convert.ToInt32(Request.QueryString["txtPage"]);
            }
            if (Request.Form[txtPage.UniqueID] != null && Request.Form[txtPage.UniqueID] != "") {
                pdsi.PageSize = Convert.ToInt32(Request.Form[txtPage.UniqueID]);
            }
            pdsi.CurrentPageIndex = pageP - 1;
            // When all rows fit on one page, the index is forced to the first page, so a page
            // number carried in a link cannot point past the data.
            if (dt != null && pdsi.PageSize >= dt.Rows.Count) {
                pdsi.CurrentPageIndex = 0;
                pageP = 1;
            }

            Repeater1.DataSource = pdsi;
            Repeater1.DataBind();
            Allnum.Text = dt.Rows.Count + "";
            int pageCount = pdsi.PageCount;//取得总页数
            // With 45 rows, size 20 and pageP 3: PageCount is 3, next is capped at 3 and Downpage
            // is disabled, while pre is 2 and Nextpage is enabled.
            int pre = pageP - 1;
            int next = pageP + 1;
            if (pageCount <= pageP) {
                next = pageCount;
                Downpage.Enabled = false;
            }
            else {
                Downpage.Enabled = true;
            }

            // Nextpage carries the previous-page link and Downpage the next-page link.
            if (pre <= 0) {
                pre = 0;
                Nextpage.Enabled = false;
            }
            else {
                Nextpage.Enabled = true;
            }

            // Currentpage=0 in the first-page link is mapped to page 1 by the check above. Each
            // link repeats the page size so that it survives the GET.
            Toppage.Text = "<a href=?Currentpage=0&txtPage=" + pdsi.PageSize + "&type=" + Server.UrlEncode(Request["type"]) + ">首页</a>";
            if (Nextpage.Enabled) {
                Nextpage.Text = "<a href=?Currentpage=" + pre.ToString() + "&txtPage=" + pdsi.PageSize + "&type=" + Server.UrlEncode(Request["type"]) + ">上一页</a>";
            }else{
                  Nextpage.Text = "上一页";
            }
            if (Downpage.Enabled) {
                Downpage.Text = "<a href=?Currentpage=" + next.ToString() + "&txtPage=" + pdsi.PageSize + "&type=" + Server.UrlEncode(Request["type"]) + ">下一页</a>";
            }
            else {
                Downpage.Text = "下一页";
            }
            Endpage.Text = "<a href=?Currentpage=" + pageCount.ToString() + "&txtPage=" + pdsi.PageSize + "&type=" + Server.UrlEncode(Request["type"]) + ">尾页</a>";
            Nowpage.Text = pageP.ToString();
            PageSize.Text = pageCount.ToString();
            txtPage.Text = pdsi.PageSize.ToString();

            // The dropdown is rebuilt with pages 1 to pageCount and the current page selected, so
            // its next posted value drives the page choice at the top of Bind.
            DropDownList1.Items.Clear();
            for (int i = 1; i <= pageCount; i++) {
                DropDownList1.Items.Add(i.ToString());
            }
            for (int i = 0; i < DropDownList1.Items.Count; i++) {
                if (DropDownList1.Items[i].Value == Nowpage.Text) {
                    DropDownList1.SelectedValue = Nowpage.Text;
                    break;
                }
            }
        }
        protected void txtPage_TextChanged(object sender, EventArgs e) {
            ViewState["page"] = "1";
            dt = bm.Sel();
            Bind(dt);
        }
        protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e) {
            dt = bm.Sel();
            Bind(dt);
        }
    }
}

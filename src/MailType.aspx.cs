/*
 * Adds or renames a mail type named by the Type query value. The first GET pre-fills the name, and
 * the save handler reads the type again to choose update or insert, then alerts and returns to
 * TypeSet.aspx.
 */
namespace ASP {
    using System;
    using System.Data;
    using ZoomLa.BLL;
    using ZoomLa.Common;
    using ZoomLa.Model;

    public partial class manage_Mail_MailType : CustomerPageAction {
        DataTable dt = new DataTable();
        B_MailType bt = new B_MailType();
        M_MailType mt = new M_MailType();
        protected void Page_Load(object sender, EventArgs e) {
            if (!IsPostBack && !string.IsNullOrEmpty(Request.QueryString["Type"])) {
                int typeId;
                // A non-numeric value leaves typeId at 0, so the lookup filter becomes ID=0.
                int.TryParse(Request.QueryString["Type"], out typeId);
                dt = bt.Sel("ID=" + typeId, "");
                if (dt != null && dt.Rows.Count > 0) {
                    tbxTypeName.Text = dt.Rows[0]["TypeName"].ToString();
                }
            }
            // The breadcrumb is set on every request, postbacks included.
            Call.SetBreadCrumb(Master,"<li><a href='" + customPath2+"I/Main.aspx'>工作台</a></li><li><a href='" + customPath2+"I/User/UserManage.aspx'>用户管理</a><li><a href='Mail.aspx'>邮件列表</a></li><li class='active'>类别设置</li>");
        }
        protected void Button1_Click(object sender, EventArgs e) {
            // Without a Type value, dt stays the empty table from the field initializer, which
            // sends the save down the insert path.
            if (!string.IsNullOrEmpty(Request.QueryString["Type"])) {
                int typeId;
                int.TryParse(Request.QueryString["Type"], out typeId);
                dt = bt.Sel("ID=" + typeId, "");
            }
            mt.TypeName = tbxTypeName.Text.Trim();
            // A missing Type converts to 0 for the insert.
            mt.ID = Convert.ToInt32(Request.QueryString["Type"]);
            if (dt != null && dt.Rows.Count > 0) {
                if (bt.UpdateReceive(mt)) {
                    Response.Write("<script>alert('修改成功！！！');location.href='TypeSet.aspx';</script>");
                }
                else {
                    Response.Write("<script>alert('修改失败！！！');location.href='TypeSet.aspx';</script>");
                }
            }
            else {
                if (bt.insertType(mt) == 1) {
                    Response.Write("<script>alert('添加成功！！！');location.href='TypeSet.aspx';</script>");
                }
            }


        }
    }
}

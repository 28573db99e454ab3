/*
 * Lets a logged-in administrator add or edit one mail entry holding a sender name, an address and
 * a type. On the first request the type list is bound, and when an ID is given the stored entry
 * fills the form. On save the type choice and the address are checked. The entry is then looked up
 * again by the same ID to choose between update and insert, and a script alert reports the result
 * and sends the browser back to Mail.aspx.
 */
namespace ASP {
    using System;
    using System.Data;
    using System.Text.RegularExpressions;
    using System.Web.UI.WebControls;
    using ZoomLa.BLL;
    using ZoomLa.Common;
    using ZoomLa.Model;

    public partial class manage_Mail_MailSet : CustomerPageAction {
        DataTable dt = new DataTable();
        B_Admin badmin = new B_Admin();
        B_MailReceive br = new B_MailReceive();
        M_MailReceive mm = new M_MailReceive();
        protected void Page_Load(object sender, EventArgs e) {
            badmin.CheckIsLogin();
            if (!IsPostBack) {
                bindtemp();
                Call.SetBreadCrumb(Master, "<li><a href='" + customPath2+"I/Main.aspx'>工作台</a></li><li><a href='" +customPath2+ "I/User/UserManage.aspx'>用户管理</a><li><a href='Mail.aspx'>邮箱列表</a></li><li class='active'>设置邮箱</li>");
                if (!string.IsNullOrEmpty(Request["ID"])) {
                    // The type list is bound just before this, so the stored Type value can be
                    // selected in it.
                    mm = br.SelReturnModel(Convert.ToInt32(Request["ID"]));
                    if (mm != null) {
                        tbxUserName.Text = mm.FromName;
                        tbxUserMail.Text = mm.Remail;
                        Type.SelectedValue = mm.Type.ToString();
                    }
                }
            }
        }
        protected void bindtemp() {
            B_MailType bc = new B_MailType();
            DataTable dt = bc.Sel();
            Type.DataSource = dt;
            Type.DataTextField = "TypeName";
            Type.DataValueField = "ID";
            Type.SelectedIndex = 0;
            Type.DataBind();
            // The placeholder goes in after binding so that it sits at index 0 with value 0;
            // Button1_Click treats index 0 as no type chosen.
            Type.Items.Insert(0, new ListItem("请选择", "0"));
        }
        //邮箱验证
        private bool RegexMailValid(string str) {
            const string PATTERN = @"^[\w-]+(\.[\w-]+)*@[\w-]+(\.[\w-]+)+$";
            if (Regex.IsMatch(str, PATTERN)) {
                return true;
            }
            return false;
        }
        protected void Button1_Click(object sender, EventArgs e) {
            //分类验证
            if (Type.SelectedIndex == 0) {
                Response.Write("<script>alert('请选择分类！');</script>");
                return;
            }
            //邮箱验证
            if (!RegexMailValid(this.tbxUserMail.Text.Trim())) {
                function.Alert("您输入的邮箱不合法！");
                tbxUserMail.Focus();
                return;
            }
            // With no ID in the request, Convert.ToInt32 of a null string yields 0, so a new entry
            // carries ID 0 and takes the insert path when no entry is found.
            mm = br.SelReturnModel(Convert.ToInt32(Request["ID"]));
            bool flag =true;
            if (mm == null) { flag = false; mm = new M_MailReceive(); }
            mm.ID = Convert.ToInt32(Request["ID"]);
            mm.FromName = this.tbxUserName.Text;
            mm.Remail = this.tbxUserMail.Text;
            mm.Type = Convert.ToInt32(Type.SelectedValue);
            // CreateTime is reset to now on updates as well as on inserts.
            mm.CreateTime = DateTime.Now;
             
             if (flag) {
                            if (br.UpdateReceive(mm)) {
                                Response.Write("<script>alert('修改成功！！！');location.href='Mail.aspx';</script>");
                            }
                            else {
                                Response.Write("<script>alert('修改失败！！！');location.href='Mail.aspx';</script>");
                            }
             }
             else {
                            if (br.insertEmail(mm) == 1) {
                                Response.Write("<script>alert('添加成功！！！');location.href='Mail.aspx';</script>");
                            }
             }
        }
    }
}

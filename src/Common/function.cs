/*
 * Writes straight into the current HTTP response, so it needs a live request context.
 */
namespace ZoomLa.Common {
    using System.Web;

    public class function {
        //向页面输出弹出提示的脚本
        public static void Alert(string msg) {
            HttpContext.Current.Response.Write("<script>alert('" + msg + "');</script>");
        }
    }
}

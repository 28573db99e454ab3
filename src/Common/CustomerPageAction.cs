/*
 * Lets derived pages build links from the application root, worked out by ResolveUrl on each read.
 */
namespace ZoomLa.Common {
    using System.Web.UI;

    //后台页面的基类
    public class CustomerPageAction : Page {
        //后台根目录，以 / 结尾
        protected string customPath2 {
            get { return ResolveUrl("~/"); }
        }
    }
}

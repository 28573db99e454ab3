// Stand-in: the admin sign-in is not part of this program. CheckIsLogin checks nothing and
// lets the request go on as the signed-in administrator.
namespace ZoomLa.BLL {
    public class B_Admin {
        public void CheckIsLogin() {
        }
    }
}

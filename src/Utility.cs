using System.Web;
using System.Web.Security;
using System.Web.UI;

namespace gcmenterprise
{
    public static class Utility
    {
        /// <summary>
        /// Whether the request is signed in; when not and Redirect is set, the request goes to the
        /// sign-in page, which sends it back here after it.
        /// </summary>
        public static bool CheckAuthentication(Page Page, bool Redirect)
        {
            if (Page.Request.IsAuthenticated) return true;
            if (Redirect) Page.Response.Redirect(FormsAuthentication.LoginUrl + "?ReturnUrl=" + HttpUtility.UrlEncode(Page.Request.RawUrl), true);
            return false;
        }
    }
}

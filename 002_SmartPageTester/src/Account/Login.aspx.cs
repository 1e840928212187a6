/*
 * Login page code that passes the incoming ReturnUrl on to the register link and, after sign-in,
 * sends the user to the default URL instead when that ReturnUrl is not a local path as judged by
 * Register.IsLocalUrl.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SmartPageTester.Account
{
    public class Login : Page
    {
        protected HyperLink RegisterHyperLink;
        protected System.Web.UI.WebControls.Login LoginUser;

        protected void Page_Load(object sender, EventArgs e)
        {
            // UrlEncode keeps the whole ReturnUrl as one query value, even if it contains & or ?.
            RegisterHyperLink.NavigateUrl = "Register.aspx?ReturnUrl=" + HttpUtility.UrlEncode(Request.QueryString["ReturnUrl"]);
        }

        protected void LoginUser_LoggedIn(object sender, EventArgs e)
        {
            string returnUrl = Request.QueryString["ReturnUrl"];
            // Mono's Login control follows any ReturnUrl; one that leaves this site goes home instead.
            if (returnUrl != null && !Register.IsLocalUrl(returnUrl))
            {
                // This redirect is reached only for a non-null ReturnUrl that fails the local-path
                // check.
                Response.Redirect(FormsAuthentication.DefaultUrl);
            }
        }
    }
}

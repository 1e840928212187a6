using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SmartPageTester.Account
{
    public class Register : System.Web.UI.Page
    {
        protected CreateUserWizard RegisterUser;
        protected CreateUserWizardStep RegisterUserWizardStep;

        protected void Page_Load(object sender, EventArgs e)
        {
            string returnUrl = Request.QueryString["ReturnUrl"];
            // Only a path on this site is followed, so a link cannot send a new user to another site.
            if (IsLocalUrl(returnUrl))
            {
                RegisterUser.ContinueDestinationPageUrl = returnUrl;
            }
        }

        // A path on this site: it starts with one slash, not with "//" or "/\", which browsers take as another host.
        internal static bool IsLocalUrl(string url)
        {
            return url != null && url.StartsWith("/") && !url.StartsWith("//") && !url.StartsWith("/\\");
        }

        protected void RegisterUser_CreatedUser(object sender, EventArgs e)
        {
            // Signs the new user in at once, with a cookie that lasts only for the browser
            // session.
            FormsAuthentication.SetAuthCookie(RegisterUser.UserName, false /* createPersistentCookie */);

            string continueUrl = RegisterUser.ContinueDestinationPageUrl;
            // Empty when no local ReturnUrl was given, so the user goes to the application root
            // instead.
            if (String.IsNullOrEmpty(continueUrl))
            {
                continueUrl = "~/";
            }
            // The redirect happens after the cookie is set, so the next page already sees the user
            // as signed in.
            Response.Redirect(continueUrl);
        }
    }
}

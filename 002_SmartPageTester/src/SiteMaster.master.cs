/*
 * Master page code-behind that exposes the head and main content placeholders, the login view and
 * the navigation menu as fields for its markup; the load handler is empty.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace SmartPageTester
{
    public class SiteMaster : System.Web.UI.MasterPage
    {
        protected ContentPlaceHolder HeadContent;
        protected LoginView HeadLoginView;
        protected Menu NavigationMenu;
        protected ContentPlaceHolder MainContent;

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}

/*
 * Base page that keeps page state on the server across postbacks. A Guid in ViewState identifies
 * the page. The first load issues a new id and registers the instance with PageManager. Later
 * loads copy the stored instance's fields onto the new one, which then replaces it in the
 * registry. Ids the registry no longer knows start over with a new id.
 */
using System;
using System.Reflection;
using System.Web.UI;
using EldeLin.Properties;

namespace EldeLin
{
    public abstract class SmartPage : Page
    {
        private const string SessionViewState = "SMARTPAGE_SESSIONID";
        private readonly PageManager manager;

        internal Guid SessionId
        {
            get
            {
                return ViewState[SessionViewState] != null
                           ? (Guid)ViewState[SessionViewState]
                           : Guid.Empty;
            }
            set { ViewState[SessionViewState] = value; }
        }

        internal DateTime ExpireDate { get; set; }

        protected SmartPage()
        {
            manager = PageManager.GetInstance();
            // Each request builds a new instance, so re-registering it in LoadPage moves the
            // expiry to PageExpireTime minutes after that request.
            ExpireDate = DateTime.Now.AddMinutes(Settings.Default.PageExpireTime);
            Load += new EventHandler(SmartPageLoad);
        }

        private void SmartPageLoad(object sender, EventArgs e)
        {
            if (SessionId == Guid.Empty)
            {
                InitSmartPage();
            }
            else
            {
                LoadPage();
            }
        }

        private void InitSmartPage()
        {
            SessionId = Guid.NewGuid();
            SavePage();
        }

        private void SavePage()
        {
            manager.SignInPage(this);
        }

        private void LoadPage()
        {
            var currentSmartPage = manager.LoadPage(SessionId);
            if (currentSmartPage == null)
            {
                InitSmartPage();
            }
            else
            {
                SetFields(currentSmartPage);
                manager.SignInPage(this);
            }
        }

        private void SetFields(SmartPage page)
        {
            foreach (var field in page.GetType().BaseType.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
            {
                var value = field.GetValue(page);
                // Only fields declared on the direct base of the runtime type are read, and
                // controls and fields of Page or SmartPage are skipped, so the current request
                // keeps its own controls, ViewState and manager.
                if (value is Control || field.DeclaringType == typeof(Page) || field.DeclaringType == typeof(SmartPage))
                {
                    continue;
                }
                field.SetValue(this, value);
            }                               
        }
    }
}

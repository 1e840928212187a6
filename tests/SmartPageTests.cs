/*
 * Checks SmartPage and PageManager in two ways: through Browser against the sample pages, and
 * directly by building pages in memory. The direct tests expect a page loaded with a known
 * SessionId to take its field values from the earlier page stored under that ID while keeping its
 * own control objects. They also expect CleanPages to drop only pages past their ExpireDate.
 */
using System;
using System.Web.UI.WebControls;
using EldeLin;
using Xunit;

namespace Tests
{
    public class SmartPageTests
    {
        /// <summary>
        /// Holds one field with a control and one plain field, so the load test can tell the two
        /// apart.
        /// </summary>
        private class TestPage : SmartPage
        {
            public Literal Text = new Literal();
            public string Value;
        }

        // Stands for the class that ASP.NET builds from a page's markup on top of the user's class.
        private class BuiltPage : TestPage
        {
            public void RaiseLoad()
            {
                // Gives the test a public way to run the page's load step.
                OnLoad(EventArgs.Empty);
            }
        }

        [Fact]
        public void MyPagePostBackShowsTheFieldSetOnTheFirstRequest()
        {
            var browser = new Browser();
            browser.Get("smartpages/MyPage.aspx");
            Assert.StartsWith("<h1>Hallo wereld!</h1>", browser.Post("btnHello", "Hello"));
        }

        [Fact]
        public void CarManagerKeepsEachSavedCar()
        {
            var browser = new Browser();
            browser.Get("smartpages/CarManager.aspx");
            browser.Post("txtType", "Volvo", "txtMark", "V70", "txtEngine", "D5", "txtPk", "185", "txtPrice", "20000", "bntSave", "Save");
            var page = browser.Post("txtType", "Audi", "txtMark", "A4", "txtEngine", "TDI", "txtPk", "150", "txtPrice", "30000", "bntSave", "Save");
            Assert.Contains("<td>Volvo</td><td>V70</td><td>D5</td><td>185</td><td>20000</td>", page);
            Assert.True(page.IndexOf("<td>Volvo</td>") < page.IndexOf("<td>Audi</td><td>A4</td><td>TDI</td><td>150</td><td>30000</td>"));
            // The typed values are not written back into the text boxes after a save.
            Assert.DoesNotContain("value=\"Audi\"", page);
        }

        [Fact]
        public void PostBackTakesTheFieldsButKeepsItsOwnControls()
        {
            var first = new BuiltPage { Value = "kept" };
            first.RaiseLoad();
            // Sharing the first page's SessionId makes this load find that page's stored state.
            var next = new BuiltPage { SessionId = first.SessionId };
            var live = next.Text;
            next.RaiseLoad();
            Assert.Equal("kept", next.Value);
            Assert.Same(live, next.Text);
        }

        [Fact]
        public void CleanPagesDropsOnlyExpiredPagesAndUnknownIdsLoadNothing()
        {
            var manager = PageManager.GetInstance();
            // Its ExpireDate lies a minute in the past.
            var expired = new TestPage { SessionId = Guid.NewGuid(), ExpireDate = DateTime.Now.AddMinutes(-1) };
            var live = new TestPage { SessionId = Guid.NewGuid() };
            manager.SignInPage(expired);
            manager.SignInPage(live);
            manager.CleanPages();
            Assert.Null(manager.LoadPage(expired.SessionId));
            Assert.Same(live, manager.LoadPage(live.SessionId));
            Assert.Null(manager.LoadPage(Guid.NewGuid()));
        }
    }
}

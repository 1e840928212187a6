/*
 * Checks the site end to end through Browser. Its tests check that pages come through the master
 * with their menu links and that the user store file gets a 404. They also take one user through
 * register, log out, log in and change of password, where a login whose ReturnUrl points off the
 * site ends on Default.aspx. A last test checks that Change Password sends anonymous visitors to
 * Log In.
 */
using System;
using System.Net;
using Xunit;

namespace Tests
{
    public class SiteTests
    {
        [Theory]
        [InlineData("")]
        [InlineData("About.aspx")]
        public void PageComesThroughMasterWithMenuAndLogInLink(string path)
        {
            var page = new Browser().Get(path);
            Assert.Contains("href=\"Account/Login.aspx\">Log In</a>", page);
            Assert.Contains("href=\"smartpages/CarManager.aspx\">Car manager</a>", page);
            Assert.Contains("href=\"testing/SingletonTester.aspx\">Singleton tester</a>", page);
        }

        [Fact]
        public void UserStoreIsNotServed()
        {
            // A 404 makes GetResponse throw, so the status is read from the response carried by
            // the exception.
            var error = Assert.Throws<WebException>(() => new Browser().Get("App_Data/aspnetdb.sqlite"));
            Assert.Equal(HttpStatusCode.NotFound, ((HttpWebResponse)error.Response).StatusCode);
        }

        [Fact]
        public void RegisterLogInAndChangePassword()
        {
            // Eight hex characters from a new GUID keep the name apart from users registered by
            // earlier runs.
            var user = "user" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var browser = new Browser();
            browser.Get("Account/Register.aspx?ReturnUrl=%2fAbout.aspx");
            browser.Post("UserName", user, "Email", user + "@example.org", "Password", "secret1!", "ConfirmPassword", "secret1!", "StepNextButtonButton", "Create User");
            Assert.EndsWith("/About.aspx", browser.Url.AbsolutePath);
            Assert.Contains(">" + user + "</span>", browser.Page);

            var again = new Browser();
            again.Get("Account/Register.aspx?ReturnUrl=http%3a%2f%2fexample.org%2f");
            again.Post("UserName", user, "Email", user + "@example.org", "Password", "secret1!", "ConfirmPassword", "secret1!", "StepNextButtonButton", "Create User");
            // Reusing a taken name keeps the visitor on the register form instead of moving on.
            Assert.EndsWith("/Account/Register.aspx", again.Url.AbsolutePath);
            Assert.DoesNotContain("Welcome", again.Page);
            again.Post("UserName", user + "b", "Email", user + "b@example.org", "Password", "secret1!", "ConfirmPassword", "secret1!", "StepNextButtonButton", "Create User");
            Assert.Equal("/", again.Url.AbsolutePath);

            // Name finds the link's full ID in its __doPostBack call; posting it as __EVENTTARGET
            // raises that link's click, after which the page offers Log In again.
            browser.Post("__EVENTTARGET", browser.Name("HeadLoginStatus$ctl00"));
            Assert.Contains(">Log In</a>", browser.Page);
            browser.Get("Account/Login.aspx?ReturnUrl=http%3a%2f%2fexample.org%2f");
            browser.Post("UserName", user, "Password", "wrong1!", "LoginButton", "Log In");
            Assert.DoesNotContain("Welcome", browser.Page);
            browser.Post("UserName", user, "Password", "secret1!", "LoginButton", "Log In");
            // The wrong password leaves the form up; the right one lands on Default.aspx rather
            // than the outside ReturnUrl.
            Assert.Equal("/Default.aspx", browser.Url.AbsolutePath);
            Assert.Contains(">" + user + "</span>", browser.Page);

            browser.Get("Account/ChangePassword.aspx");
            browser.Post("CurrentPassword", "secret1!", "NewPassword", "secret2!", "ConfirmNewPassword", "secret2!", "ChangePasswordPushButton", "Change Password");
            browser.Post("ContinuePushButton", "Continue");
            Assert.EndsWith("/Account/ChangePasswordSuccess.aspx", browser.Url.AbsolutePath);

            // A fresh cookie jar shows that the new password works in a login of its own.
            var later = new Browser();
            later.Get("Account/Login.aspx");
            later.Post("UserName", user, "Password", "secret2!", "LoginButton", "Log In");
            Assert.Contains(">" + user + "</span>", later.Page);
        }

        [Fact]
        public void AnonymousChangePasswordGoesToLogIn()
        {
            var browser = new Browser();
            browser.Get("Account/ChangePassword.aspx");
            Assert.Equal("/Account/Login.aspx", browser.Url.AbsolutePath);
            // The requested page comes back URL-encoded in ReturnUrl.
            Assert.Contains("ReturnUrl=%2fAccount%2fChangePassword.aspx", browser.Url.Query);
        }
    }
}

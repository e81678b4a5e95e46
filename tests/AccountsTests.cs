/*
 * Drives the running site over HTTP to check sign-in. It checks that Home without a session ends
 * at the login page, and that a wrong password shows the form again with a message and sets no
 * cookie. It also checks that the right password reaches Home, and that a hand-made user cookie
 * does not open Programs/Index.
 */
using System.Net;
using Xunit;

namespace AlroTec.Tests
{
    public class AccountsTests
    {
        [Fact]
        public async Task HomeIndexWithoutSignInGoesToLogin() {
            var response = await Site.Client().GetAsync("Home/Index");
            // PathOf fails the test unless the final response succeeded, so this checks both that
            // the redirects end well and where they end.
            Assert.Equal("/Accounts/Login", Site.PathOf(response));
        }

        [Fact]
        public async Task WrongPasswordShowsFormAgainWithoutCookie() {
            var cookies = new CookieContainer();
            var response = await Site.Client(cookies).PostAsync("Accounts/Login", Site.Form("UserName", "admin", "Password", "wrong"));
            var page = await response.Content.ReadAsStringAsync();
            Assert.Equal("/Accounts/Login", Site.PathOf(response));
            Assert.Contains("Wrong user name or password.", page);
            Assert.Contains("name=\"Password\"", page);
            Assert.Null(cookies.GetCookies(Site.Url)["userCookie"]);
        }

        [Fact]
        public async Task RightPasswordSetsCookieAndOpensHome() {
            var cookies = new CookieContainer();
            var response = await Site.Client(cookies).PostAsync("Accounts/Login", Site.Form("UserName", "admin", "Password", "secret"));
            Assert.Equal("/Home/Index", Site.PathOf(response));
            // A fresh container holding only userCookie, without the session cookie, shows that
            // the user cookie alone is enough to reach Home.
            var cookieAlone = new CookieContainer();
            cookieAlone.Add(Site.Url, cookies.GetCookies(Site.Url)["userCookie"]);
            Assert.Equal("/Home/Index", Site.PathOf(await Site.Client(cookieAlone).GetAsync("Home/Index")));
        }

        [Fact]
        public async Task UserCookieNotSetBySignInOpensNothing() {
            var cookies = new CookieContainer();
            // The value has the shape the login writes but was not produced by MachineKey.Encode,
            // so it must not count as signed in.
            cookies.Add(Site.Url, new Cookie("userCookie", "userCode=1"));
            Assert.False((await Site.Client(cookies).GetAsync("Programs/Index")).IsSuccessStatusCode);
        }
    }
}

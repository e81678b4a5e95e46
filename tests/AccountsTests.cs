using System.Net;
using Xunit;

namespace AlroTec.Tests
{
    public class AccountsTests
    {
        [Fact]
        public async Task HomeIndexWithoutSignInGoesToLogin() {
            var response = await Site.Client().GetAsync("Home/Index");
            Assert.Equal("/Accounts/Login", Site.PathOf(response));
        }
    }
}

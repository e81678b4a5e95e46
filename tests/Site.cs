using System.Net;
using System.Text.RegularExpressions;

namespace AlroTec.Tests
{
    // The program started by "./start.sh test", with the users, employees and programs of seed.sql.
    public static class Site
    {
        public static readonly Uri Url = new Uri("http://127.0.0.1:8080/");

        public static HttpClient Client(CookieContainer cookies = null) {
            return new HttpClient(new HttpClientHandler { CookieContainer = cookies ?? new CookieContainer() }) { BaseAddress = Url };
        }

        public static FormUrlEncodedContent Form(params string[] pairs) {
            return new FormUrlEncodedContent(pairs.Chunk(2).Select(pair => KeyValuePair.Create(pair[0], pair[1])));
        }

        public static async Task<HttpClient> SignedIn() {
            var client = Client();
            await client.PostAsync("Accounts/Login", Form("UserName", "admin", "Password", "secret"));
            return client;
        }

        // Posts the form of the page at path: its hidden fields, the anti-forgery token among them, and the given ones.
        public static async Task<HttpResponseMessage> PostForm(HttpClient client, string path, params string[] pairs) {
            var page = await client.GetStringAsync(path);
            var hidden = Regex.Matches(page, "name=\"([^\"]*)\" type=\"hidden\" value=\"([^\"]*)\"")
                .SelectMany(match => new[] { match.Groups[1].Value, match.Groups[2].Value });
            return await client.PostAsync(path, Form(hidden.Concat(pairs).ToArray()));
        }

        // Where the response ended, once it is a page that the site served without error.
        public static string PathOf(HttpResponseMessage response) {
            return response.EnsureSuccessStatusCode().RequestMessage.RequestUri.AbsolutePath;
        }
    }
}

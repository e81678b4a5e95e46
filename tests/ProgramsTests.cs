/*
 * Exercises create, details, edit and delete of programs through the site's forms while signed in,
 * then checks the program list. Form posts go through Site.PostForm, which first loads the page so
 * that its hidden fields, the anti-forgery token among them, are sent back. It also checks that an
 * unknown code gives 404 and that a non-numeric code redisplays the create form.
 */
using System.Net;
using Xunit;

namespace AlroTec.Tests
{
    public class ProgramsTests
    {
        [Fact]
        public async Task CreateAddsProgramToList() {
            var client = await Site.SignedIn();
            // The client chooses the new code; a successful post redirects to the list at
            // /Programs.
            var response = await Site.PostForm(client, "Programs/Create", "ProgramCode", "10", "Program", "Attendance");
            Assert.Equal("/Programs", Site.PathOf(response));
            Assert.Contains("Attendance", await client.GetStringAsync("Programs/Index"));
        }

        [Fact]
        public async Task DetailsShowsProgram() {
            var page = await (await Site.SignedIn()).GetStringAsync("Programs/Details/1");
            Assert.Contains("Payroll", page);
        }

        [Fact]
        public async Task EditRenamesProgram() {
            var client = await Site.SignedIn();
            // Renaming code 2 must replace the old name in the list rather than add a second row.
            await Site.PostForm(client, "Programs/Edit/2", "Program", "Stock");
            var list = await client.GetStringAsync("Programs/Index");
            Assert.Contains("Stock", list);
            Assert.DoesNotContain("Inventory", list);
        }

        /// <summary>
        /// The tests change shared seeded data, so edit and delete each use a code of their own (2
        /// and 3) and details uses 1.
        /// </summary>
        [Fact]
        public async Task DeleteRemovesProgram() {
            var client = await Site.SignedIn();
            // Only the delete page's hidden fields are posted; no other values are needed.
            await Site.PostForm(client, "Programs/Delete/3");
            Assert.DoesNotContain("Billing", await client.GetStringAsync("Programs/Index"));
        }

        [Fact]
        public async Task DetailsOfUnknownCodeIsNotFound() {
            var response = await (await Site.SignedIn()).GetAsync("Programs/Details/99");
            Assert.Equal(HttpStatusCode.NotFound, response.StatusCode);
        }

        [Fact]
        public async Task CreateWithBadCodeShowsFormAgain() {
            var client = await Site.SignedIn();
            var response = await Site.PostForm(client, "Programs/Create", "ProgramCode", "abc", "Program", "Bogus");
            // The Create heading means the form came back instead of a redirect, and the bogus
            // name must not have been saved.
            Assert.Contains("<h2>Create</h2>", await response.Content.ReadAsStringAsync());
            Assert.DoesNotContain("Bogus", await client.GetStringAsync("Programs/Index"));
        }
    }
}

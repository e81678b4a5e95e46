/*
 * Checks the employee list and the export actions while signed in. The list must show the seeded
 * employees, a link to programs and three export links per employee. Each export returns a text
 * file named from employee name, company and code, with labelled fields in the body. An unknown
 * code gives an empty file named with NA, and a non-numeric code gives a bad request.
 */
using System.Net;
using Xunit;

namespace AlroTec.Tests
{
    public class HomeTests
    {
        [Fact]
        public async Task ListShowsEmployeesWithExportLinks() {
            var page = await (await Site.SignedIn()).GetStringAsync("Home/Index");
            Assert.Contains("Ali Khan", page);
            Assert.Contains("Sara Malik", page);
            Assert.Contains("/Programs", page);
            foreach (var export in new[] { "ExportData", "ExportContact", "ExportAnydesk" }) {
                // Checking code 2 proves that the links are built per employee and not only for
                // the first one.
                Assert.Contains("/Home/" + export + "?EmployeeCode=2", page);
            }
        }

        [Theory]
        [InlineData("ExportData", "Ali Khan_Acme_1.txt", "Company Name:\nAcme", "Designation:\nEngineer", "Program:\nPayroll", "Description:\nHead office")]
        [InlineData("ExportContact", "Ali Khan_Acme_1_contact.txt", "Employee Name:\nAli Khan", "Contact2:\n0300-2222222", "Address:\nLahore", "Location Links:\nhttps://maps.example/ali")]
        [InlineData("ExportAnydesk", "Ali Khan_Acme_1_anydesk.txt", "Employee Name:\nAli Khan", "Anydesk:\n111 222 333", "PTCL:\n042-3333333", "Email:\nali@acme.pk")]
        public async Task ExportSendsEmployeeFile(string export, string fileName, params string[] fields) {
            var path = "Home/" + export + "?EmployeeCode=1";
            // Without signing in, the export must redirect to the login page instead of sending
            // the file.
            Assert.Equal("/Accounts/Login", Site.PathOf(await Site.Client().GetAsync(path)));
            var response = await (await Site.SignedIn()).GetAsync(path);
            var text = await response.Content.ReadAsStringAsync();
            // The Content-Disposition file name may arrive quoted, so the quotes are trimmed
            // before comparing.
            Assert.Equal(fileName, response.Content.Headers.ContentDisposition.FileName.Trim('"'));
            foreach (var field in fields) {
                Assert.Contains(field, text);
            }
        }

        [Fact]
        public async Task ExportOfUnknownOrBadCode() {
            var client = await Site.SignedIn();
            var unknown = await client.GetAsync("Home/ExportData?EmployeeCode=99");
            // No employee has code 99, yet a file is still sent, with NA standing for name and
            // company and an empty body.
            Assert.Equal("NA_NA_99.txt", unknown.Content.Headers.ContentDisposition.FileName.Trim('"'));
            Assert.Equal("", await unknown.Content.ReadAsStringAsync());
            var bad = await client.GetAsync("Home/ExportData?EmployeeCode=abc");
            // A code that is not a number must produce no attachment and a 400 status.
            Assert.Null(bad.Content.Headers.ContentDisposition);
            Assert.Equal(HttpStatusCode.BadRequest, bad.StatusCode);
        }
    }
}

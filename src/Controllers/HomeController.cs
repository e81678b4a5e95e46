/*
 * Serves the employee list page and three text downloads built from one employee's
 * QryEmployeeDetails row. Every action first calls UtilityClass.getSession and redirects to
 * Accounts/Login when it returns null. Each export action parses the code and asks a private
 * builder for a dictionary with empName, companyName and data keys. It then sends the data as a
 * UTF-8 file named from those values. Any exception inside an export, such as unparseable input,
 * is swallowed and answered with 400 Bad Request, and each builder opens and disposes its own
 * database context.
 */
using AlroTec.App_Files;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using System.Web.Mvc;

namespace AlroTec.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            if (UtilityClass.getSession() == null) {
                return RedirectToAction("Login", "Accounts");
            }
            using (AlroTecEntities db = new AlroTecEntities()) {
                // ToList runs the query while the context is still open; rendering a deferred
                // query after the using block disposed it would fail.
                List<QryEmployeeDetail> emp = db.QryEmployeeDetails.ToList();
                return View(emp);
            }
        }

		public ActionResult ExportData(String EmployeeCode)
		{
            if (UtilityClass.getSession() == null) {
                return RedirectToAction("Login", "Accounts");
            }
            try {
                // Convert.ToDecimal turns null into 0 rather than throwing, so a missing
                // EmployeeCode looks up code 0 and, if no such employee exists, yields an empty
                // file named NA_NA_0.txt.
                decimal empCode = Convert.ToDecimal(EmployeeCode);
                Dictionary<string, string> dataDict = GetFullEmpDetails(empCode);
                byte[] dataBytes = Encoding.UTF8.GetBytes(dataDict["data"]);
                // decimal.ToString keeps the parsed scale: input "12.0" matches employee 12 but
                // gives a name ending _12.0.txt.
                string fileName = dataDict["empName"] + "_" + dataDict["companyName"] + "_" + empCode.ToString()+ ".txt";
                // Calls the File override defined further down, so the result is a
                // MonoFileContentResult.
                return File(dataBytes, "application/octet-stream", fileName);
            }catch (Exception) {

            }
            // Reached only when the try block threw; the exception is discarded, so callers see a
            // bare 400 with no detail.
            return new HttpStatusCodeResult(HttpStatusCode.BadRequest);
		}

        /// <summary>
        /// Same flow as ExportData, but with the contact-only builder and a _contact.txt suffix.
        /// </summary>
        public ActionResult ExportContact(String EmployeeCode) {
            if (UtilityClass.getSession() == null) {
                return RedirectToAction("Login", "Accounts");
            }
            try {
                decimal empCode = Convert.ToDecimal(EmployeeCode);
                Dictionary<string, string> dataDict = GetEmpContactDetails(empCode);
                byte[] dataBytes = Encoding.UTF8.GetBytes(dataDict["data"]);
                string fileName = dataDict["empName"] + "_" + dataDict["companyName"] + "_" + empCode.ToString() + "_contact.txt";
                return File(dataBytes, "application/octet-stream", fileName);
            }
            catch (Exception) {

            }
            return new HttpStatusCodeResult(HttpStatusCode.BadRequest);
        }

        /// <summary>
        /// Same flow again, using GetEmpAnyDeskDetails and an _anydesk.txt suffix.
        /// </summary>
        public ActionResult ExportAnydesk(String EmployeeCode) {
            if (UtilityClass.getSession() == null) {
                return RedirectToAction("Login", "Accounts");
            }
            try {
                decimal empCode = Convert.ToDecimal(EmployeeCode);
                Dictionary<string, string> dataDict = GetEmpAnyDeskDetails(empCode);
                byte[] dataBytes = Encoding.UTF8.GetBytes(dataDict["data"]);
                string fileName = dataDict["empName"] + "_" + dataDict["companyName"] + "_" + empCode.ToString() + "_anydesk.txt";
                return File(dataBytes, "application/octet-stream", fileName);
            }
            catch (Exception) {

            }
            return new HttpStatusCodeResult(HttpStatusCode.BadRequest);
        }


        /// <summary>
        /// Overrides the base File helper so every File(bytes, type, name) call in this controller
        /// returns a MonoFileContentResult carrying the download name.
        /// </summary>
        protected override FileContentResult File(byte[] fileContents, string contentType, string fileDownloadName) {
            return new MonoFileContentResult(fileContents, contentType) { FileDownloadName = fileDownloadName };
        }

        /// <summary>
        /// Builds the full record text; the returned dictionary always holds all three keys, so the
        /// indexers in the export actions never miss.
        /// </summary>
        private Dictionary<string,string> GetFullEmpDetails(decimal empCode) {
            using (AlroTecEntities db = new AlroTecEntities()) {
                Dictionary<string, string> results = new Dictionary<string, string>();
                // FirstOrDefault returns null for an unknown code, which leaves the NA defaults
                // and an empty data string.
                var emp = db.QryEmployeeDetails.FirstOrDefault(f => f.EmployeeCode == empCode);
                string empName = "NA";
                string companyName = "NA";
                string data = "";
                if (emp != null) {
                    empName = emp.EmployeeName;
                    companyName = emp.CompanyName;
                    // Each field is written as a label line, its value, and a blank line; null
                    // values concatenate as empty text, and a line of equals signs ends the
                    // record.
                    data = data + "Date:\n" + emp.Date + "\n\n"
                                + "Company Name:\n" + emp.CompanyName + "\n\n"
                                + "Employee Name:\n" + emp.EmployeeName + "\n\n"
                                + "Designation:\n" + emp.Designation + "\n\n"
                                + "Contact1:\n" + emp.Contact1 + "\n\n"
                                + "Contact2:\n" + emp.Contact2 + "\n\n"
                                + "PTCL:\n" + emp.PTCL + "\n\n"
                                + "Anydesk:\n" + emp.Anydesk + "\n\n"
                                + "Program:\n" + emp.Program + "\n\n"
                                + "Email:\n" + emp.Email + "\n\n"
                                + "Address:\n" + emp.Address + "\n\n"
                                + "Location Links:\n" + emp.LocationLinks + "\n\n"
                                + "Description:\n" + emp.Description + "\n\n"
                                + "<========================================>";
                }
                results.Add("empName", empName);
                results.Add("companyName", companyName);
                results.Add("data", data);
                return results;
            }
        }

        private Dictionary<string, string> GetEmpContactDetails(decimal empCode) {
            using (AlroTecEntities db = new AlroTecEntities()) {
                Dictionary<string, string> results = new Dictionary<string, string>();
                var emp = db.QryEmployeeDetails.FirstOrDefault(f => f.EmployeeCode == empCode);
                string empName = "NA";
                string companyName = "NA";
                string data = "";
                if (emp != null) {
                    empName = emp.EmployeeName;
                    companyName = emp.CompanyName;
                    // Subset for contacts: name, phone fields, email, address and location links,
                    // in the same label and blank-line layout.
                    data = data + "Employee Name:\n" + emp.EmployeeName + "\n\n"
                                + "Contact1:\n" + emp.Contact1 + "\n\n"
                                + "Contact2:\n" + emp.Contact2 + "\n\n"
                                + "PTCL:\n" + emp.PTCL + "\n\n"
                                + "Email:\n" + emp.Email + "\n\n"
                                + "Address:\n" + emp.Address + "\n\n"
                                + "Location Links:\n" + emp.LocationLinks + "\n\n"
                                + "<========================================>";
                }
                results.Add("empName", empName);
                results.Add("companyName", companyName);
                results.Add("data", data);
                return results;
            }
        }

        private Dictionary<string, string> GetEmpAnyDeskDetails(decimal empCode) {
            using (AlroTecEntities db = new AlroTecEntities()) {
                Dictionary<string, string> results = new Dictionary<string, string>();
                var emp = db.QryEmployeeDetails.FirstOrDefault(f => f.EmployeeCode == empCode);
                string empName = "NA";
                string companyName = "NA";
                string data = "";
                if (emp != null) {
                    empName = emp.EmployeeName;
                    companyName = emp.CompanyName;
                    // Subset placing the Anydesk field right after the name, followed by phone
                    // fields and email.
                    data = data + "Employee Name:\n" + emp.EmployeeName + "\n\n"
                                + "Anydesk:\n" + emp.Anydesk + "\n\n"
                                + "Contact1:\n" + emp.Contact1 + "\n\n"
                                + "Contact2:\n" + emp.Contact2 + "\n\n"
                                + "PTCL:\n" + emp.PTCL + "\n\n"
                                + "Email:\n" + emp.Email + "\n\n"
                                + "<========================================>";
                }
                results.Add("empName", empName);
                results.Add("companyName", companyName);
                results.Add("data", data);
                return results;
            }
        }
    }
}

/*
 * Signs users in against the TblUsers table. The GET action shows the form, and the POST action
 * looks for a row whose user name and password both match. On a match it stores the user entity in
 * session state, adds a cookie carrying the user code, and redirects to Home. Otherwise it shows
 * the form again with a message.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;

namespace AlroTec.Controllers
{
    public class AccountsController : Controller
    {
        // GET: Accounts/Login
        public ActionResult Login()
        {
            return View();
        }

        // POST: Accounts/Login
        [HttpPost]
        public ActionResult Login(String UserName, String Password)
        {
            using (AlroTecEntities db = new AlroTecEntities()) {
                var user = db.TblUsers.FirstOrDefault(f => f.UserName == UserName && f.Password == Password);
                if (user == null) {
                    ViewBag.Message = "Wrong user name or password.";
                    return View();
                }
                Session["user"] = user;
                HttpCookie userCookie = new HttpCookie("userCookie");
                // MachineKeyProtection.All both encrypts and signs the UTF-8 text of the code, so
                // the cookie value is not the plain code.
                userCookie["userCode"] = MachineKey.Encode(Encoding.UTF8.GetBytes(user.UserCode.ToString()), MachineKeyProtection.All);
                Response.Cookies.Add(userCookie);
                return RedirectToAction("Index", "Home");
            }
        }
    }
}

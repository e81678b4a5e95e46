using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;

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
                userCookie["userCode"] = user.UserCode.ToString();
                Response.Cookies.Add(userCookie);
                return RedirectToAction("Index", "Home");
            }
        }
    }
}

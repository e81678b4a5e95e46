/*
 * Finds the logged-in user for the current request. It reads the session first and, failing that,
 * looks up the protected user code from a cookie in the database and caches the result in the
 * session.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;

namespace AlroTec.App_Files
{
    public static class UtilityClass
    {
        public static TblUser getSession() {
            if (HttpContext.Current.Session["user"] != null) {
                return (TblUser)HttpContext.Current.Session["user"];
            }else if (HttpContext.Current.Request.Cookies.Get("userCookie") != null) {
                var userCookie = HttpContext.Current.Request.Cookies.Get("userCookie");
                // Unprotects the cookie value, reads it as UTF-8 and parses it; text that is not a
                // number makes Convert.ToDecimal throw.
                decimal userCode = Convert.ToDecimal(Encoding.UTF8.GetString(MachineKey.Decode(userCookie["userCode"], MachineKeyProtection.All)));
                using (AlroTecEntities db = new AlroTecEntities()) {
                    var data = db.TblUsers.FirstOrDefault(f => f.UserCode == userCode);
                    if (data != null) {
                        HttpContext.Current.Session["user"] = data;
                        return data;
                    }
                }
            }
            return null;
        }
    }
}

/*
 * Provides list, detail, create, edit and delete pages for TblPrograms rows. One context, created
 * with the controller, serves all actions and is released in Dispose. Every action returns a
 * redirect to Accounts/Login before touching data when UtilityClass.getSession returns null.
 * Lookups by key answer 404 for a missing row, and successful writes redirect to Index.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using AlroTec;
using AlroTec.App_Files;

namespace AlroTec.Controllers
{
    public class ProgramsController : Controller
    {
        /// <summary>
        /// Lives as long as the controller instance; Dispose below is what closes it.
        /// </summary>
        private AlroTecEntities db = new AlroTecEntities();

        // GET: Programs
        public ActionResult Index()
        {
            if (UtilityClass.getSession() == null) {
                return RedirectToAction("Login", "Accounts");
            }
            return View(db.TblPrograms.ToList());
        }

        // GET: Programs/Details/5
        public ActionResult Details(decimal id)
        {
            if (UtilityClass.getSession() == null) {
                return RedirectToAction("Login", "Accounts");
            }

            // Find checks entities the context already tracks before querying, and returns null
            // when no row has this key.
            TblProgram tblProgram = db.TblPrograms.Find(id);
            if (tblProgram == null)
            {
                return HttpNotFound();
            }
            return View(tblProgram);
        }

        // GET: Programs/Create
        public ActionResult Create()
        {
            if (UtilityClass.getSession() == null) {
                return RedirectToAction("Login", "Accounts");
            }
            return View();
        }

        // POST: Programs/Create
        // To protect from overposting attacks, enable the specific properties you want to bind to, for 
        // more details see https://go.microsoft.com/fwlink/?LinkId=317598.
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Create([Bind(Include = "ProgramCode,Program")] TblProgram tblProgram)
        {
            // Only ProgramCode and Program are bound from the form, per the Bind attribute; the
            // login check still runs before the model is used.
            if (UtilityClass.getSession() == null) {
                return RedirectToAction("Login", "Accounts");
            }
            if (ModelState.IsValid)
            {
                db.TblPrograms.Add(tblProgram);
                db.SaveChanges();
                return RedirectToAction("Index");
            }

            // Invalid input redisplays the form with the posted values and validation messages.
            return View(tblProgram);
        }

        // GET: Programs/Edit/5
        public ActionResult Edit(decimal id)
        {
            if (UtilityClass.getSession() == null) {
                return RedirectToAction("Login", "Accounts");
            }
            TblProgram tblProgram = db.TblPrograms.Find(id);
            if (tblProgram == null)
            {
                return HttpNotFound();
            }
            return View(tblProgram);
        }

        // POST: Programs/Edit/5
        // To protect from overposting attacks, enable the specific properties you want to bind to, for 
        // more details see https://go.microsoft.com/fwlink/?LinkId=317598.
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Edit([Bind(Include = "ProgramCode,Program")] TblProgram tblProgram)
        {
            if (UtilityClass.getSession() == null) {
                return RedirectToAction("Login", "Accounts");
            }
            if (ModelState.IsValid)
            {
                // Attaches the posted object as modified, so SaveChanges issues an update by key
                // without loading the row; if no row matches, Entity Framework throws a
                // concurrency exception.
                db.Entry(tblProgram).State = EntityState.Modified;
                db.SaveChanges();
                return RedirectToAction("Index");
            }
            return View(tblProgram);
        }

        // GET: Programs/Delete/5
        public ActionResult Delete(decimal id)
        {
            if (UtilityClass.getSession() == null) {
                return RedirectToAction("Login", "Accounts");
            }
            TblProgram tblProgram = db.TblPrograms.Find(id);
            if (tblProgram == null)
            {
                return HttpNotFound();
            }
            return View(tblProgram);
        }

        // POST: Programs/Delete/5
        [HttpPost, ActionName("Delete")]
        [ValidateAntiForgeryToken]
        public ActionResult DeleteConfirmed(decimal id)
        {
            // ActionName maps POST Delete here; the distinct method name is needed because the GET
            // Delete has the same decimal parameter.
            if (UtilityClass.getSession() == null) {
                return RedirectToAction("Login", "Accounts");
            }
            // Loads the row again rather than relying on the confirmation page, so a row removed
            // in between yields 404.
            TblProgram tblProgram = db.TblPrograms.Find(id);
            if (tblProgram == null)
            {
                return HttpNotFound();
            }
            db.TblPrograms.Remove(tblProgram);
            db.SaveChanges();
            return RedirectToAction("Index");
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the shared context only on explicit disposal, then lets the base controller
            // release its own resources.
            if (disposing)
            {
                db.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Renders the home page with the session user's name, id and role in the ViewBag, falling back to
 * an empty User when the session has none. Salir logs the user out.
 */
using MiServicio.Models;
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;

namespace MiServicio.Controllers
{
    [Authorize]
    public class HomeController : Controller
    {
        private User SesionUsuario;
        public ActionResult Index()
        {
            
            using (BDPrideraDataContext dc = new BDPrideraDataContext())
            {
                if (Session["Usuario"] != null)
                {
                    SesionUsuario = (User)Session["Usuario"];
                }
                else
                {
                    SesionUsuario = new User();
                }
                try
                {
                    ViewBag.NombreUsuario = SesionUsuario.Nombres;
                    ViewBag.IdUsuario = SesionUsuario.IdUsuario;
                    ViewBag.IdRol = SesionUsuario.IdRol;
                }
                catch
                {

                }
               
            }
            return View();
        }
        public ActionResult Salir()
        {
            // Signing out removes the forms authentication ticket, and clearing "Usuario" stops
            // the next Index from seeing the old user. Together they leave the user signed out
            // before the redirect to the Login page.
            FormsAuthentication.SignOut();
            Session["Usuario"] = null;
            return RedirectToAction("Index", "Login");
        }

    }
}

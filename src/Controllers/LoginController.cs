/*
 * Checks a posted mail and key against the stored users and, on a match, signs the user in. The
 * key is compared after passing through Encriptar.GetSHA256, so the stored Contraseña must hold
 * that derived value. A match sets a non-persistent forms cookie and puts the User object in
 * Session["Usuario"], where the other controllers read it.
 */
using MiServicio.Models;
using MiServicio.Utilidades;
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;

namespace MiServicio.Controllers
{
    public class LoginController : Controller
    {
        // GET: Login
        public ActionResult Index()
        {
            return View();
        }
        [HttpPost]
        public ActionResult Index(string correo, string clave)
        {
            using (var context = new BDPrideraDataContext())
            {
                try
                {
                        var response = UsuarioController.EncontrarUsuario().Where(u=> u.Usuario == correo && u.Contraseña==Encriptar.GetSHA256(clave)).FirstOrDefault();
                        // No matching user, or a wrong key, both give the same message so the page
                        // does not reveal which part failed.
                        if (response == null)
                        {
                            ViewBag.Message = "Usuario y/o contrasena Incorrectos";
                            return View();
                        }
                    FormsAuthentication.SetAuthCookie(response.Usuario, false);
                    var rol = Funciones.GetUserRole(Funciones.Getidusuario(response.IdUsuario));

                    Session["Usuario"] = response;
                return RedirectToAction("Index","Home");
                    
                }
                catch (Exception)
                {
                    // Any exception redisplays the login form without a message.
                    return View();
                }
            }
        }
    }
}

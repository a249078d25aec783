/*
 * Renders the Mensaje view and does nothing else.
 */
using System;
using System.Web;
using System.Web.Mvc;

namespace MiServicio.Controllers
{
    public class MensajeController : Controller
    {
        // GET: Mensaje
        public ActionResult Index()
        {
            return View();
        }
    }
}

/*
 * Renders the HorarioFijo view and does nothing else.
 */
using System;
using System.Web;
using System.Web.Mvc;

namespace MiServicio.Controllers
{
    public class HorarioFijoController : Controller
    {
        // GET: HorarioFijo
        public ActionResult Index()
        {
            return View();
        }
    }
}

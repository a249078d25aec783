/*
 * Backs the schedule approval page. Index passes the session user's area to the view. GetEvents
 * returns schedule rows for a company, and GetEventsUsuario returns them for a company and a user,
 * both as JSON. Aprobar runs the approval procedure for a posted user and company and returns 1 or
 * 0. UsuarioId returns the rows of a user-id lookup.
 */
using MiServicio.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace MiServicio.Controllers
{
    [Authorize]
    public class HorarioAdminController : Controller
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
                    // Only the area is exposed here. An empty fallback User supplies its default
                    // value, and exceptions are swallowed.
                    ViewBag.IdArea = SesionUsuario.IdArea;
                }
                catch
                {

                }

            }
            return View();
        }

        public JsonResult GetEvents(string empresa)
        {
            using (BDPrideraDataContext dc = new BDPrideraDataContext())
            {               
                List<sp_HorarioEmpresa_MostrarResult> obj = dc.sp_HorarioEmpresa_Mostrar(empresa).ToList();
                // Builds the JsonResult directly, which is the same as calling Json(obj,
                // JsonRequestBehavior.AllowGet). The rows go out as a bare array with no "data"
                // wrapper.
                return new JsonResult { Data = obj, JsonRequestBehavior = JsonRequestBehavior.AllowGet };
            }
        }

        public JsonResult GetEventsUsuario(string empresa,string usuario)
        {
            using (BDPrideraDataContext dc = new BDPrideraDataContext())
            {
                List<sp_HorarioUsuario_MostrarResult> obj = dc.sp_HorarioUsuario_Mostrar(empresa,usuario).ToList();
                return new JsonResult { Data = obj, JsonRequestBehavior = JsonRequestBehavior.AllowGet };
            }
        }

        [HttpPost]
        public int Aprobar(Eventos obj)
        {
            using (BDPrideraDataContext dc = new BDPrideraDataContext())
            {
                int aprobar = 0;
                try
                {
                    // Only IdUsuario and Empresa from the posted Eventos are used. A failure in
                    // the procedure or the submit is caught and returned as 0.
                    dc.sp_Horario_Aprobar(obj.IdUsuario,obj.Empresa);
                    dc.SubmitChanges();
                    aprobar = 1;
                }
                catch (Exception e)
                {
                    aprobar = 0;
                }
                return aprobar;
            }
        }

        public JsonResult UsuarioId(string id)
        {
            using (BDPrideraDataContext dc = new BDPrideraDataContext())
            {
                // The id is passed to the procedure as a string, with no parsing or checking here.
                List<sp_UsuarioIdResult> listado = dc.sp_UsuarioId(id).ToList();
                return Json(listado, JsonRequestBehavior.AllowGet);
            }
        }
    }
}

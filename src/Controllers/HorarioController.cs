/*
 * Serves a calendar page and the JSON calls behind it, reading and changing rows of the Eventos
 * table through BDPrideraDataContext. The user object that the login action stores in
 * Session["Usuario"] is read back through IdSesion, and saving or deleting only touches events
 * whose owner id matches it. Each action opens and disposes its own data context, so no database
 * state carries over from one call to the next.
 */
using MiServicio.Models;
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace MiServicio.Controllers
{
    [Authorize]
    public class HorarioController : Controller
    {
        /// <summary>
        /// Set only by Index and used there to fill ViewBag; the other actions read the session
        /// directly through IdSesion.
        /// </summary>
        User SesionUsuario;
        /// <summary>
        /// Yields 0 when no user is stored in the session, otherwise the stored user's IdUsuario,
        /// so every ownership check below compares against this value.
        /// </summary>
        int IdSesion { get { return Session["Usuario"] == null ? 0 : ((User)Session["Usuario"]).IdUsuario; } }
        // GET: Horario
        public ActionResult Index()
        {
            using (var context = new BDPrideraDataContext())
            {
                // Falls back to a fresh User so the ViewBag lines below read default values
                // instead of failing when the session has no user.
                if (Session["Usuario"] != null)
                {
                    SesionUsuario = (User)Session["Usuario"];
                }
                else
                {
                    SesionUsuario = new User();
                }
                // Any error while reading the names is swallowed, and the view still renders
                // without them.
                try
                {
                    ViewBag.User = SesionUsuario.Nombres;
                    ViewBag.IdUser = SesionUsuario.IdUsuario;
                }
                catch { }

            }
            return View();
        }
        public JsonResult GetEvents(int id)
        {
            using (BDPrideraDataContext dc = new BDPrideraDataContext())
            {
                // Returns whatever rows sp_Horario_Mostrar gives for id; AllowGet is required
                // because MVC refuses JSON answers to GET requests by default.
                var v = dc.sp_Horario_Mostrar(id).ToList();
                return new JsonResult { Data = v, JsonRequestBehavior = JsonRequestBehavior.AllowGet };
            }
        }


        [HttpPost]
        public JsonResult SaveEvent(Eventos e)   //Guardar o actualizar
        {
            var status = false;
            using (BDPrideraDataContext dc = new BDPrideraDataContext())
            {
                // A positive IdEvento means an existing event to update; zero or negative means a
                // new one to insert.
                if (e.IdEvento > 0)
                {
                    //Actualizar
                    var v = dc.Eventos.Where(a => a.IdEvento == e.IdEvento && a.IdUsuario == IdSesion).FirstOrDefault();
                    // Updates only when the stored event belongs to the session user and the
                    // posted IdUsuario also matches, so an event cannot be handed to another user.
                    if (v != null && e.IdUsuario == IdSesion)
                    {
                        v.Empresa = e.Empresa;
                        v.Inicio = e.Inicio;
                        v.Fin = e.Fin;
                        v.Todo_Dia = e.Todo_Dia;
                        v.Color = e.Color;
                        v.IdUsuario = e.IdUsuario;
                        dc.SubmitChanges();
                        status = true;
                    }
                }
                else if (e.IdUsuario == IdSesion)
                {
                    // Inserts the posted object as it is, for example IdEvento 0 with IdUsuario 5
                    // while the session user is 5 gives status true, but IdUsuario 6 leaves status
                    // false.
                    dc.Eventos.InsertOnSubmit(e);
                    dc.SubmitChanges();
                    status = true;
                }

            }
            // Returns status false when nothing was written, so the caller cannot tell a missing
            // event from a foreign one.
            return new JsonResult { Data = new { status = status } };
        }
        //Eliminar
        [HttpPost]
        public JsonResult DeleteEvent(int eventID)
        {
            var status = false;
            using (BDPrideraDataContext dc = new BDPrideraDataContext())
            {
                // The owner filter makes an id that belongs to another user behave like an id that
                // does not exist.
                var v = dc.Eventos.Where(a => a.IdEvento == eventID && a.IdUsuario == IdSesion).FirstOrDefault();
                if (v != null)
                {
                    dc.Eventos.DeleteOnSubmit(v);
                    dc.SubmitChanges();
                    status = true;
                }
            }
            return new JsonResult { Data = new { status = status } };
        }
        public JsonResult RecuperarDatos(int id)
        {
            using (BDPrideraDataContext dc = new BDPrideraDataContext())
            {
                // Projects only the displayed columns so the JSON holds plain values rather than
                // entity objects.
                var d = dc.Eventos.Where(s => s.IdEvento.Equals(id));
                var v = d.Select(s => new
                {
                    IdEvento = s.IdEvento,
                    Empresa = s.Empresa,
                    Inicio = s.Inicio,
                    Fin = s.Fin,
                    Color = s.Color,
                    Todo_Dia = s.Todo_Dia
                }).ToList();
                return Json(v, JsonRequestBehavior.AllowGet);
            }
        }
        public JsonResult DesAprobar(int id)
        {
            using (BDPrideraDataContext dc = new BDPrideraDataContext())
            {
                // Returns the rows of sp_Listar_EventosMes for id unchanged.
                var v = dc.sp_Listar_EventosMes(id).ToList();
                return new JsonResult { Data = v, JsonRequestBehavior = JsonRequestBehavior.AllowGet };
            }
        }


    }
}

/*
 * Records when and where a user starts and ends work at a company, and answers JSON lookups of
 * companies and latest marks. Starting work (GuardarDatos with detail id 0) creates a Ubicacion
 * header and its first Detalle_Ubicacion in one transaction; a later call with a detail id sets
 * that detail's end time, and FinalizarServicio passes the end data to sp_FinalizarServicio. Write
 * actions compare ids with the session user from Session["Usuario"] and answer 1 on success, 0
 * otherwise.
 */
using MiServicio.Models;
using System;
using System.Linq;
using System.Transactions;
using System.Web;
using System.Web.Mvc;

namespace MiServicio.Controllers
{
    [Authorize]
    public class MarcadorController : Controller
    {
        User SesionUsuario;
        /// <summary>
        /// Yields 0 when the session holds no user, otherwise that user's IdUsuario.
        /// </summary>
        int IdSesion { get { return Session["Usuario"] == null ? 0 : ((User)Session["Usuario"]).IdUsuario; } }
        // GET: Marcador
        public ActionResult Index()
        {
            using (var context = new BDPrideraDataContext())
            {
                // Uses an empty User when none is stored, so ViewBag gets default values instead
                // of an exception.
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
                    ViewBag.User = SesionUsuario.Nombres;
                    ViewBag.IdUser = SesionUsuario.IdUsuario;
                }
                catch { }
            }
            return View();
        }

        public JsonResult ListarEmpresa(int id)
        {
            using (BDPrideraDataContext dc = new BDPrideraDataContext())
            {
                // Returns the rows of sp_ListarEmpresa_Usuario for id; AllowGet lets the page
                // fetch them with GET.
                var lista = dc.sp_ListarEmpresa_Usuario(id).ToList();
                return Json(lista, JsonRequestBehavior.AllowGet);
            }
        }
        public JsonResult ListarEmpresaMarcar(int id)
        {
            using (BDPrideraDataContext dc = new BDPrideraDataContext())
            {
                var lista = dc.sp_ListarEmpresa_Marcar(id).ToList();
                return Json(lista, JsonRequestBehavior.AllowGet);
            }
        }
        [HttpPost]
        public int GuardarDatos(Ubicacion obj, Detalle_Ubicacion ubi)
        {
            // Stays 0 unless one of the two branches below finishes, for example when detail id is
            // 0 but obj.IdUsuario is not the session user.
            int res = 0;
            try
            {
                using (var context = new BDPrideraDataContext())
                {
                    Ubicacion tabla; Detalle_Ubicacion detalle_;
                    // A detail id of 0 marks a new start of work, allowed only for the session
                    // user's own id.
                    if (ubi.IdDetalle_Ubicacion.Equals(0) && obj.IdUsuario == IdSesion)
                    {
                        using (TransactionScope transaccion = new TransactionScope())
                        {
                            tabla = new Ubicacion();
                            tabla.IdUsuario = obj.IdUsuario;
                            tabla.Fecha = obj.Fecha;
                            tabla.Estado = true;
                            context.Ubicacion.InsertOnSubmit(tabla);
                            // This first submit is needed so the generated IdUbicacion is loaded
                            // into tabla before the detail row refers to it.
                            context.SubmitChanges();

                            detalle_ = new Detalle_Ubicacion();
                            detalle_.IdUbicacion = tabla.IdUbicacion;
                            detalle_.IdEmpresa = ubi.IdEmpresa;
                            detalle_.Hora_Inicio = ubi.Hora_Inicio;
                            detalle_.Foto = ubi.Foto;
                            detalle_.Latitud = ubi.Latitud;
                            detalle_.Longitug = ubi.Longitug;
                            context.Detalle_Ubicacion.InsertOnSubmit(detalle_);
                            res = 1;
                            context.SubmitChanges();
                            // Without Complete, disposing the scope rolls back both inserts, so a
                            // failure on the detail also removes the header.
                            transaccion.Complete();
                        }
                    }
                    else if (!ubi.IdDetalle_Ubicacion.Equals(0))
                    {
                        // First throws when no detail matches both ids and the session user; the
                        // catch below then turns that into 0.
                        var detalle = context.Detalle_Ubicacion.Where(s => s.IdDetalle_Ubicacion.Equals(ubi.IdDetalle_Ubicacion) && s.IdUbicacion.Equals(ubi.IdUbicacion) && s.Ubicacion.IdUsuario == IdSesion).First();
                        detalle.Hora_Fin = ubi.Hora_Fin;
                        context.SubmitChanges();
                        res = 1;
                    }
                }
            }
            catch (Exception ee)
            {
                // Any failure, including a failed transaction or a missing detail, reports 0 to
                // the caller.
                res = 0;
                Console.WriteLine(ee);
            }
            return res;

        }
        [HttpPost]
        public int FinalizarServicio(Detalle_Ubicacion obj)
        {
            int res = 0;
            using (var context = new BDPrideraDataContext())
            {

                // Answers 0 without calling the procedure when the Ubicacion does not exist or
                // belongs to another user.
                if (!context.Ubicacion.Any(s => s.IdUbicacion == obj.IdUbicacion && s.IdUsuario == IdSesion)) return res;
                // Passes end time, end coordinates and end photo from the posted detail to the
                // stored procedure.
                context.sp_FinalizarServicio(obj.IdUbicacion, obj.Hora_Fin, obj.Fin_Latitud, obj.fin_Longitud, obj.Foto_Fin);
                context.SubmitChanges();
                res = 1;

            }
            return res;
        }

        public JsonResult UltimaMarcacion(int id)
        {
            using (BDPrideraDataContext dc = new BDPrideraDataContext())
            {
                // Returns the rows of sp_Ultima_Marcacion for id unchanged.
                var lista = dc.sp_Ultima_Marcacion(id).ToList();
                return Json(lista, JsonRequestBehavior.AllowGet);
            }
        }
        public JsonResult UltimaUbi(int id)
        {
            using (BDPrideraDataContext dc = new BDPrideraDataContext())
            {
                // Returns the rows of sp_Ultima_Ubicacion for id unchanged.
                var lista = dc.sp_Ultima_Ubicacion(id).ToList();
                return Json(lista, JsonRequestBehavior.AllowGet);
            }
        }

    }
}

/*
 * Serves the marking-detail page and its JSON data calls. Index copies the session user's name, id
 * and area into the ViewBag. Each other action opens its own data context, runs a stored procedure
 * or LINQ query, reads the rows into a list and returns them as JSON that GET requests may read.
 * Obtener and Buscar wrap their rows in a "data" property, while the rest return the bare list.
 * Editar takes a posted Detalle_Ubicacion and sends its id, start time, end time and editor
 * through an edit procedure.
 */
using MiServicio.Models;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace MiServicio.Controllers
{
    /// <summary>
    /// Applies to every action below, so each request must come from an authenticated user.
    /// </summary>
    [Authorize]
    public class DetalleMarcacionController : Controller
    {

        /// <summary>
        /// Set only by Index, from the session or as an empty User, and read only there.
        /// </summary>
        private User SesionUsuario;
        public ActionResult Index()
        {
            using (BDPrideraDataContext dc = new BDPrideraDataContext())
            {
                // If the session has no "Usuario", a new User stands in, so the ViewBag gets that
                // object's default values rather than a null cast.
                if (Session["Usuario"] != null)
                {
                    SesionUsuario = (User)Session["Usuario"];
                }
                else
                {
                    SesionUsuario = new User();
                }
                // Any exception while reading the user's properties is swallowed, and the view
                // still renders with whatever ViewBag values were already set.
                try
                {
                    ViewBag.User = SesionUsuario.Nombres;
                    ViewBag.IdUser = SesionUsuario.IdUsuario;
                    ViewBag.IdArea = SesionUsuario.IdArea;
                }
                catch
                {

                }
            }
            return View();
        }

        public JsonResult Obtener(int id)
        {
            using (BDPrideraDataContext dc = new BDPrideraDataContext())
            {
                // ToList runs the procedure while the context is still open; a deferred result
                // enumerated after the using block ends would hit a disposed context.
                List<sp_DetalleUbicacion_MostrarResult> obj = dc.sp_DetalleUbicacion_Mostrar(id).ToList();
                // For example, two rows serialize as {"data":[row1,row2]}, and no rows give
                // {"data":[]}.
                var nuevo = new { data = obj };
                return Json(nuevo, JsonRequestBehavior.AllowGet);
            }
        }

        public JsonResult Buscar(int id , DateTime inicio , DateTime fin)
        {
            using (BDPrideraDataContext dc = new BDPrideraDataContext())
            {
                List<sp_Buscar_DetalleMarcacionResult> obj = dc.sp_Buscar_DetalleMarcacion(id, inicio, fin).ToList();
                var nuevo = new { data = obj };
                return Json(nuevo, JsonRequestBehavior.AllowGet);
            }
        }

        public JsonResult RecuperarDatos(int id)
        {
            using (BDPrideraDataContext dc = new BDPrideraDataContext())
            {
                // The list holds one coordinate pair per row whose IdDetalle_Ubicacion equals id,
                // so it is empty for an unknown id. DatosFinServicio below follows the same
                // pattern for the end coordinates.
                var result = dc.Detalle_Ubicacion
                                       .Where(s => s.IdDetalle_Ubicacion.Equals(id))
                                       .Select(s => new { s.Latitud, s.Longitug })
                                       .ToList();
                return Json(result, JsonRequestBehavior.AllowGet);
            }
        }

        public JsonResult DatosFinServicio(int id)
        {
            using (BDPrideraDataContext dc = new BDPrideraDataContext())
            {
                var result = dc.Detalle_Ubicacion
                                       .Where(s => s.IdDetalle_Ubicacion.Equals(id))
                                       .Select(s => new { s.Fin_Latitud, s.fin_Longitud })
                                       .ToList();
                return Json(result, JsonRequestBehavior.AllowGet);
            }
        }

        public JsonResult RecuperarMarcacion(int id)
        {
            using (BDPrideraDataContext dc = new BDPrideraDataContext())
            {
                var result = dc.sp_Obtener_Marcacion(id)
                                          .ToList();
                return Json(result, JsonRequestBehavior.AllowGet);
            }
        }

        public JsonResult ListarEmpresa()
        {
            using (BDPrideraDataContext dc = new BDPrideraDataContext())
            {
                var result = dc.sp_Empresa_Mostrar()
                                          .ToList();
                return Json(result, JsonRequestBehavior.AllowGet);
            }
        }

        public JsonResult ListarUsuario(int id)
        {
            using (BDPrideraDataContext dc = new BDPrideraDataContext())
            {
                // An id of 1 returns every user. Any other id returns only users whose IdArea
                // matches; for example, id 3 gives the users of area 3, and an area with no users
                // gives an empty list.
                if(id == 1)
                {
                    var result = dc.Usuario
                                              .Select(s => new { s.IdUsuario, s.Apellidos, s.Nombres })
                                              .ToList();
                    return Json(result, JsonRequestBehavior.AllowGet);
                }
                var result2 = dc.Usuario.Where(s =>  s.IdArea.Equals(id))
                                              .Select(s => new { s.IdUsuario, s.Apellidos, s.Nombres })
                                              .ToList();
                return Json(result2, JsonRequestBehavior.AllowGet);
            }
        }

        [HttpPost]
        public int Editar(Detalle_Ubicacion obj)
        {
            int guardar = 0;
            using (BDPrideraDataContext dc = new BDPrideraDataContext())
            {
                // There is no try block here, so an exception from the procedure or SubmitChanges
                // leaves the method instead of returning 0.
                dc.sp_DetalleUbicacion_Editar(obj.IdDetalle_Ubicacion,obj.Hora_Inicio,obj.Hora_Fin,obj.Edita);
                dc.SubmitChanges();
                guardar = 1;
            }
            return guardar;
        }


    }
}

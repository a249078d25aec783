/*
 * Feeds the permissions page with JSON lists of permissions, active areas and one area's roles,
 * and saves permission changes sent as an XML string. Reads go through BDPrideraDataContext, while
 * saving opens a plain SqlConnection to sp_ActualizarPermisos and turns its bit output into the
 * returned resultado.
 */
using MiServicio.Models;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace MiServicio.Controllers
{
    [Authorize]
    public class PermisosController : Controller
    {
        // GET: Permisos
        public ActionResult Index()
        {
            return View();
        }
        public JsonResult Obtener(int id)
        {
            using (BDPrideraDataContext dc = new BDPrideraDataContext())
            {
                // Returns the rows of sp_Permisos_Mostrar for id unchanged.
                var lista = dc.sp_Permisos_Mostrar(id).ToList();
                return Json(lista, JsonRequestBehavior.AllowGet);
            }
        }
        public JsonResult ListarArea()
        {

            using (BDPrideraDataContext dc = new BDPrideraDataContext())
            {
                // Keeps only areas whose Estado equals 1 and renames the columns to ID and Nombre
                // for the page.
                var v = dc.Area.Where(s => s.Estado.Equals(1))
                    .Select(s => new
                    {
                        ID = s.IdArea,
                        Nombre = s.Nombre

                    }).ToList();
                return Json(v, JsonRequestBehavior.AllowGet);
            }
        }
        public JsonResult ListarRol(int id)
        {
            using (BDPrideraDataContext dc = new BDPrideraDataContext())
            {
                // Keeps roles with Estado 1 in the area given by id; an unknown id gives an empty
                // list.
                var v = dc.Rol.Where(s => s.Estado.Equals(1) & s.IdArea==id)
                    .Select(s => new
                    {
                        ID = s.IdRol,
                        Rol=s.Rol1

                    }).ToList();
                return Json(v, JsonRequestBehavior.AllowGet);
            }
        }
        /// <summary>
        /// NonAction keeps this public method from being reachable as a URL, so it runs only
        /// through Guardar.
        /// </summary>
        [NonAction]
        public bool ActualizarPermisos(string Detalle)
        {
            // Starts true but is always overwritten, either by the output bit or by false in the
            // catch.
            bool respuesta = true;
            using (SqlConnection cn = new SqlConnection(Conexion.CN))
            {
                try
                {
                    SqlCommand cmd = new SqlCommand("sp_ActualizarPermisos", cn);
                    // The string is sent as an Xml parameter, so text that is not well-formed XML
                    // fails at the server and ends in the catch.
                    cmd.Parameters.Add("Detalle", SqlDbType.Xml).Value = Detalle;
                    // The procedure reports success through this output bit, which is readable
                    // only after ExecuteNonQuery returns.
                    cmd.Parameters.Add("Resultado", SqlDbType.Bit).Direction = ParameterDirection.Output;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cn.Open();
                    cmd.ExecuteNonQuery();
                    respuesta = Convert.ToBoolean(cmd.Parameters["Resultado"].Value);
                }
                catch (Exception)
                {
                    // Any failure, from opening the connection to a procedure error, is reported
                    // as false.
                    respuesta = false;
                }
            }
                return respuesta;
        }
        [HttpPost]
        public JsonResult Guardar(string xml)
        {
            // Passes the posted XML through unchanged and wraps the boolean result as { resultado
            // } in JSON.
            bool resultado = ActualizarPermisos(xml);
            return Json(new { resultado = resultado }, JsonRequestBehavior.AllowGet);
        }

    }
}

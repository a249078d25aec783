/*
 * ASP.NET MVC controller, open only to authenticated users, that lists, loads and saves roles and
 * the areas they belong to. Each action opens its own data context and disposes it before
 * returning. Guardar inserts or updates a role depending on its IdRol.
 */
using MiServicio.Models;
using System.Linq;
using System.Web.Mvc;

namespace MiServicio.Controllers
{
    [Authorize]
    public class RolController : Controller
    {
        [Authorize]
        public ActionResult Index()
        {
            return View();
        }

        public JsonResult Obtener()
        {
            using (BDPrideraDataContext db = new BDPrideraDataContext())
            {
                var obj = db.sp_Rol_Mostrar().ToList();
                // The list is wrapped in a data property rather than returned as a bare array.
                return Json(new
                {
                    data = obj
                }, JsonRequestBehavior.AllowGet);
            }
        }

        public JsonResult ListarArea()
        {
            using (BDPrideraDataContext db = new BDPrideraDataContext())
            {
                // Only areas whose Estado is 1 are included, each reduced to an ID and a Nombre.
                var lst = db.Area.Where(s => s.Estado.Equals(1)).Select(s => new { ID = s.IdArea, s.Nombre }).ToList();
                return Json(lst, JsonRequestBehavior.AllowGet);

            }
        }

        [HttpPost]
        public int Guardar(Rol obj)
        {
            using (BDPrideraDataContext db = new BDPrideraDataContext())
            {
                int result = 0;
                try
                {
                    // An IdRol of 0 means a new role, which goes to sp_RegistrarRol with estado
                    // false; any other IdRol goes to sp_Rol_Editar.
                    if (obj.IdRol.Equals(0))
                    {
                        bool estado = false;
                        db.sp_RegistrarRol(obj.Rol1,
                                           obj.IdArea,
                                           estado);

                        db.SubmitChanges();

                        result = 1;
                    }
                    else
                    {
                        db.sp_Rol_Editar(obj.IdRol,
                                         obj.IdArea,
                                         obj.Rol1);
                        db.SubmitChanges();
                        result = 1;
                    }

                }
                catch (System.Exception)
                {
                    // Any exception is swallowed, so the caller only sees 1 for success or 0 for
                    // failure.
                    result = 0;
                }
                return result;
            }
        }

        public JsonResult RecuperarDatos(int id)
        {
            using (BDPrideraDataContext db = new BDPrideraDataContext())
            {
                // A list is returned, so an unmatched id yields an empty JSON array rather than an
                // error.
                var obj = db.Rol.Where(s => s.IdRol.Equals(id)).Select(s => new { s.IdRol, s.Rol1 , s.IdArea }).ToList();

                return Json(obj,JsonRequestBehavior.AllowGet);
            }
        }
    }
}

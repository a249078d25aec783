/*
 * Backs the user administration screen: every action requires an authenticated caller, and each
 * one opens its own data context that is disposed before the response returns. Read actions run a
 * stored procedure or a LINQ query and return the rows as JSON, with GET allowed. Write actions
 * bind a posted model, call a stored procedure, then SubmitChanges, and return 1 on success or 0
 * when any exception is thrown, so the client sees no error detail. For users and user-company
 * links, an id of 0 selects insert and any other id selects update. The static EncontrarUsuario
 * lists active users with their role and area, and needs no request.
 */
using MiServicio.Models;
using MiServicio.Utilidades;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;

namespace MiServicio.Controllers
{
    [Authorize]
    public class UsuarioController : Controller
    {
        // GET: Usuario
        private User SesionUsuario;
        public ActionResult Index()
        {
            using (BDPrideraDataContext db = new BDPrideraDataContext())
            {
                // The session entry is cast straight to User. When it is missing, an empty User
                // stands in so the view still renders.
                if (Session["Usuario"] != null)
                {
                    SesionUsuario = (User)Session["Usuario"];

                }
                else
                {
                    SesionUsuario = new User();
                }
            }

            try
            {
                // Any failure reading the area is swallowed, and ViewBag.IdArea is then left
                // unset.
                ViewBag.IdArea = SesionUsuario.IdArea;
            

            }
            catch
            {


            }
            return View();
        }

        public JsonResult Obtener(int id)
        {
            using (BDPrideraDataContext db = new BDPrideraDataContext())
            {
                var UsuObtener = db.sp_Usuario_Mostrar(id).ToList();
                // The rows are wrapped under a "data" key, unlike the other list actions, which
                // return bare arrays.
                var jsonResult = Json(new { data = UsuObtener }, JsonRequestBehavior.AllowGet);
                return jsonResult;
            }

        }
        
        public JsonResult ListarEmpresa(int id)
        {
            using (BDPrideraDataContext db = new BDPrideraDataContext())
            {

                // The stored procedure receives the id as given and returns its rows unchanged.
                var resultado = db.sp_ListarEmpresa_Usuario(id).ToList();

                return Json(resultado, JsonRequestBehavior.AllowGet);
            }
        }


        public JsonResult ObtenerEmpresa()
        {
            using (BDPrideraDataContext db = new BDPrideraDataContext())
            {

                // Estado equal to 1 marks usable rows. Only id and name are projected, which keeps
                // the JSON small.
                var oLista = db.Empresa.Where(s => s.Estado.Equals(1))
              .Select(s => new { s.IdEmpresa, s.Nombre })
              .ToList();
                return Json(oLista, JsonRequestBehavior.AllowGet);
            }
        }
        public JsonResult BuscarEmpresa(string texto)
        {
            using (BDPrideraDataContext db = new BDPrideraDataContext())
            {
                var lista = db.sp_Empresa_Buscar(texto).ToList();
                return Json(lista, JsonRequestBehavior.AllowGet);
            }
        }

        public JsonResult ListarRol(int id)
        {
            using (BDPrideraDataContext db = new BDPrideraDataContext())
            {
                // Filters to roles that are active and belong to the requested area. IdRol is
                // renamed ID so the client reads the same key as in the area and schedule lists.
                var oLista = db.Rol.Where(s => s.Estado.Equals(1) & s.IdArea.Equals(id))
              .Select(s => new { ID = s.IdRol, s.Rol1 })
              .ToList();
                return Json(oLista, JsonRequestBehavior.AllowGet);
            }
        }

        public JsonResult ListarArea(int id)
        {
            using (BDPrideraDataContext db = new BDPrideraDataContext())
            {

                // Returns at most the one active area whose IdArea matches. It returns an empty
                // array when that area is inactive or absent.
                var oLista = db.Area.Where(s => s.Estado.Equals(1) & s.IdArea.Equals(id))
              .Select(s => new { ID = s.IdArea, s.Nombre })
              .ToList();
                return Json(oLista, JsonRequestBehavior.AllowGet);
            }
        }
        public JsonResult ListarArea1()
        {
            using (BDPrideraDataContext db = new BDPrideraDataContext())
            {

                // Same projection as ListarArea, but it returns every active area with no id
                // filter.
                var oLista = db.Area.Where(s => s.Estado.Equals(1))
              .Select(s => new { ID = s.IdArea, s.Nombre })
              .ToList();
                return Json(oLista, JsonRequestBehavior.AllowGet);
            }
        }
        public JsonResult RecuperarDatos(int id)
        {

            using (BDPrideraDataContext db = new BDPrideraDataContext())
            {
                // The projection leaves out Contraseña, so the stored hash is never sent to the
                // browser. The result is an empty array when no user has this id.
                var Usuario = db.Usuario.Where(s => s.IdUsuario.Equals(id))
                    .Select(s => new { s.IdUsuario, s.Apellidos, s.Nombres, s.Tipo_Doc, s.Num_Doc, s.Direccion, s.Celular, s.Usuario1, s.Estado, s.IdArea, s.IdRol  })

              .ToList();

                return Json(Usuario, JsonRequestBehavior.AllowGet);

            }
        }
        [HttpPost]
        public int Guardar(Usuario obj)
        {
            using (BDPrideraDataContext db = new BDPrideraDataContext())
            {
                int GuardarUsuario = 0;

                try
                {
                    // The plain password is hashed before the branch, so both insert and modify
                    // store a SHA-256 value and never the posted text.
                    string pwd = Encriptar.GetSHA256(obj.Contraseña);
                    int id = obj.IdUsuario;
                    // A new user posts IdUsuario 0. For example, 0 runs sp_Usuario_Insertar, while
                    // 42 runs sp_Usuario_Modificar for user 42.
                    if (id.Equals(0))
                    {
                        db.sp_Usuario_Insertar(obj.IdRol, obj.Apellidos, obj.Nombres, obj.Tipo_Doc, obj.Num_Doc, obj.Direccion, obj.Celular, obj.Usuario1, pwd, obj.IdArea);
                        // SubmitChanges runs after the procedure call. An exception from either
                        // step drops to the catch and yields 0.
                        db.SubmitChanges();
                        GuardarUsuario = 1;
                    }
                    else
                    {
                        db.sp_Usuario_Modificar(obj.IdUsuario, obj.IdRol, obj.Apellidos, obj.Nombres, obj.Tipo_Doc, obj.Num_Doc, obj.Direccion, obj.Celular, obj.Usuario1, pwd, obj.IdArea);
                        db.SubmitChanges();
                        GuardarUsuario = 1;
                    }
                }
                catch (Exception)
                {
                    GuardarUsuario = 0;
                }

                return GuardarUsuario;
            }

        }

        [HttpPost]
        public int Actualizar(Usuario obj)
        {
            using (BDPrideraDataContext db = new BDPrideraDataContext())
            {
                int GuardarUsuario = 0;

                try
                {
                    string pwd = Encriptar.GetSHA256(obj.Contraseña);
                    // Sends every profile field together with the new password hash in a single
                    // procedure call.
                    db.sp_ActualizarContraseña(obj.IdUsuario, obj.IdRol, obj.Apellidos, obj.Nombres, obj.Tipo_Doc, obj.Num_Doc, obj.Direccion, obj.Celular, obj.Usuario1, pwd, obj.IdArea);
                    db.SubmitChanges();
                    GuardarUsuario = 1;

                }
                catch (Exception)
                {
                    GuardarUsuario = 0;
                }

                return GuardarUsuario;
            }

        }

        [HttpPost]
        public int Inactivo(Usuario obj)
        {
            using (BDPrideraDataContext db = new BDPrideraDataContext())
            {
                int GuardarUsuario = 0;

                try
                {
                    // Only IdUsuario is read from the posted object; the other bound fields are
                    // ignored.
                    db.sp_Usuario_Eliminar(obj.IdUsuario);
                    db.SubmitChanges();
                    GuardarUsuario = 1;

                }
                catch (Exception)
                {
                    GuardarUsuario = 0;
                }

                return GuardarUsuario;
            }

        }


        /// <summary>
        /// This method is static and reads no session or request state, so it can be called without
        /// a controller instance.
        /// </summary>
        public static List<Models.User> EncontrarUsuario()
        {
            #region Obtenemos objeto a Listar
            List<Models.User> objList = new List<Models.User>();
            using (BDPrideraDataContext db = new BDPrideraDataContext())
            {
                // The inner joins leave out any user whose IdRol or IdArea has no matching Rol or
                // Area row. Usu.Estado is a boolean, so only users flagged true are returned.
                var query = from Usu in db.Usuario
                            join oRol in db.Rol on Usu.IdRol equals oRol.IdRol
                            join oArea in db.Area on Usu.IdArea equals oArea.IdArea
                            where Usu.Estado
                            select new Models.User()
                            {
                                // Nombres becomes "Apellidos Nombres"; for example, Apellidos
                                // "Diaz" and Nombres "Luis" give "Diaz Luis". Contraseña carries
                                // the stored hash as it is.
                                IdUsuario = Usu.IdUsuario,
                                Nombres = Usu.Apellidos + " " + Usu.Nombres,
                                Usuario = Usu.Usuario1,
                                Contraseña = Usu.Contraseña,
                                IdRol = oRol.IdRol,
                                IdArea = oArea.IdArea,

                            };
                // The query is deferred, so AddRange must enumerate it here while the context is
                // still open. Enumerating after the using block would fail.
                objList.AddRange(query);
            }
            #endregion
            return objList;
        }

        ///////////////// REGISTRAR USUARIO - EMPRESA /////////////////////////

        [HttpPost]
        public int Guardar_UsuarioEmpresa(UsuarioEmpresa obj)
        {
            // Links a user to a company. An IdUsuarioEmpresa of 0 inserts a new link, and any
            // other value edits the existing one.
            using (BDPrideraDataContext db = new BDPrideraDataContext())
            {
                int GuardarUsuarioEmpresa = 0;

                try
                {
                    int id = obj.IdUsuarioEmpresa;
                    if (id.Equals(0))
                    {
                        // The insert passes Tipo_Horario, but the edit call below receives only
                        // the link, user and company ids.
                        db.sp_UsuarioEmpresa_Insertar(obj.IdUsuario, obj.IdEmpresa, obj.Tipo_Horario);

                        db.SubmitChanges();

                        GuardarUsuarioEmpresa = 1;
                    }
                    else
                    {
                        db.sp_UsuarioEmpresa_Editar(obj.IdUsuarioEmpresa, obj.IdUsuario, obj.IdEmpresa);
                        db.SubmitChanges();
                        GuardarUsuarioEmpresa = 1;
                    }
                }
                catch (Exception)
                {
                    GuardarUsuarioEmpresa = 0;
                }

                return GuardarUsuarioEmpresa;

            }


        }

        public JsonResult RecuperarUsuarioEmp(int id)
        {

            using (BDPrideraDataContext db = new BDPrideraDataContext())
            {
                // Returns the link id and its company id, for example to preselect the company
                // when editing. The result is an empty array when no link matches.
                var Usuario = db.UsuarioEmpresa.Where(s => s.IdUsuarioEmpresa.Equals(id))
                    .Select(s => new { s.IdUsuarioEmpresa , s.IdEmpresa })

              .ToList();

                return Json(Usuario, JsonRequestBehavior.AllowGet);

            }

        }

        [HttpPost]
        public int EliminarUsuarioEmpresa(UsuarioEmpresa obj)
        {
            using (BDPrideraDataContext db = new BDPrideraDataContext())
            {
                int GuardarUsuarioEmpresa = 0;

                try
                {

                    // Only IdUsuarioEmpresa is used. Success or failure is reported as 1 or 0, in
                    // the same way as the other write actions.
                    db.sp_UsuarioEmpresa_Eliminar(obj.IdUsuarioEmpresa);
                    db.SubmitChanges();
                    GuardarUsuarioEmpresa = 1;

                }
                catch (Exception)
                {
                    GuardarUsuarioEmpresa = 0;
                }

                return GuardarUsuarioEmpresa;
            }

        }


        /* TIPO DE HORARIO */

         public JsonResult ListarHorario()
        {
            // Lists the active schedule types as ID and Descripcion pairs, using the same key
            // names as the role and area lists.
            using (BDPrideraDataContext db = new BDPrideraDataContext())
            {

                var oLista = db.Tipo_Horario.Where(s => s.Estado.Equals(1))
              .Select(s => new { ID = s.IdTipoHorario, s.Descripcion })
              .ToList();
                return Json(oLista, JsonRequestBehavior.AllowGet);
            }
        }

    }






}

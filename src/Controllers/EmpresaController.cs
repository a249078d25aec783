/*
 * Manages companies and their single location record. Index renders the view. Obtener, Listar and
 * RecuperarDatos return company rows as JSON. Guardar creates a company together with its location
 * when the posted id is 0, and otherwise updates both through one procedure. EliminarDatos calls a
 * delete procedure. The two write actions return 1 on success and 0 when an exception is caught.
 */
using MiServicio.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using System.Web;
using System.Web.Mvc;

namespace MiServicio.Controllers
{
    [Authorize]
    public class EmpresaController : Controller
    {
        public ActionResult Index()
        {
          

            return View();
        }

        #region Buscar Datos
        public JsonResult Obtener()
        {
            using (BDPrideraDataContext dc = new BDPrideraDataContext())
            {
                List<sp_Empresa_MostrarResult> obj = dc.sp_Empresa_Mostrar().ToList();
                var nuevo = new { data = obj };
                return Json(nuevo, JsonRequestBehavior.AllowGet);
            }
        }
        /// <summary>
        /// Runs the same procedure and returns the same shape as Obtener.
        /// </summary>
        public JsonResult Listar()
        {
            using (BDPrideraDataContext dc = new BDPrideraDataContext())
            {
                List<sp_Empresa_MostrarResult> obj = dc.sp_Empresa_Mostrar().ToList();
                var nuevo = new { data = obj };
                return Json(nuevo, JsonRequestBehavior.AllowGet);
            }
        }

        public JsonResult RecuperarDatos(int id)
        {
            using (BDPrideraDataContext dc = new BDPrideraDataContext())
            {
                List<sp_Empresa_RecuperarDatosResult> obj = dc.sp_Empresa_RecuperarDatos(id).ToList();
                return Json(obj, JsonRequestBehavior.AllowGet);
            }
        }
        #endregion

        [HttpPost]
        public int Guardar(Empresa obj, UbicacionEmpresa ubi)
        {
            int guardar = 0;
            try
            {
                using (BDPrideraDataContext dc = new BDPrideraDataContext())
                {
                    // An IdEmpresa of 0 means a new company. Any other value is passed to the edit
                    // procedure as an existing id.
                    if (obj.IdEmpresa.Equals(0))
                    { 
                        // Both inserts share one transaction. If anything throws before Complete,
                        // disposing the scope rolls back the company row too, so no company is
                        // left without its location.
                        using (TransactionScope transactionScope = new TransactionScope())
                        {

                            Empresa EmpresaNuevo = new Empresa();
                            EmpresaNuevo.Nombre = obj.Nombre;
                            EmpresaNuevo.RUC = obj.RUC;
                            EmpresaNuevo.Direccion = obj.Direccion;
                            EmpresaNuevo.Estado = true;
                            dc.Empresa.InsertOnSubmit(EmpresaNuevo);
                            // This first submit has to happen before the location is built,
                            // because the location copies EmpresaNuevo.IdEmpresa after the company
                            // insert has been sent.
                            dc.SubmitChanges();

                            UbicacionEmpresa n = new UbicacionEmpresa();
                            n.IdEmpresa = EmpresaNuevo.IdEmpresa;
                            n.Latitud = ubi.Latitud;
                            n.Longitud = ubi.Longitud;
                            n.Radio = ubi.Radio;
                            n.Estado = true;
                            dc.UbicacionEmpresa.InsertOnSubmit(n);
                            // The 1 is set before the second submit, but if that submit throws,
                            // the catch resets it to 0.
                            guardar = 1;
                            dc.SubmitChanges();
                            transactionScope.Complete();
                        }
                    }
                    else
                    {
                        // The edit takes the company fields and the location fields in a single
                        // procedure call, with no TransactionScope here.
                        dc.sp_Empresa_Editar(obj.IdEmpresa, obj.Nombre, obj.RUC, obj.Direccion, ubi.Latitud, ubi.Longitud, ubi.Radio);
                        dc.SubmitChanges();
                        guardar = 1;
                    }                  
                }
            }
            catch(Exception err)
            {
                // A failure is only written to the console. The caller sees just 0, with no error
                // details.
                guardar = 0;
                Console.WriteLine(err);
            }
            return guardar;
        }

        [HttpPost]
        public int EliminarDatos(Empresa obj)
        {
            using (BDPrideraDataContext dc = new BDPrideraDataContext())
            {
                int eliminado = 0;
                try
                {
                    dc.sp_Empresa_Eliminar(obj.IdEmpresa);
                    dc.SubmitChanges();
                    eliminado = 1;
                }
                catch (Exception e)
                {
                    // Any exception from the delete procedure or the submit ends up as a 0 result.
                    eliminado = 0;
                }
                return eliminado;
            }
        }

    }
}

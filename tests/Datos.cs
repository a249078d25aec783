/*
 * Reads an action's JsonResult back as plain dictionaries and finds rows in it by a column value.
 * The creation helpers call a controller's save action, require it to answer 1, and then look the
 * new row up through a listing action to get its generated id. Each test therefore builds its own
 * users, companies and assignments under unique names. Como gives a controller a fake HTTP context
 * whose session answers only the "Usuario" key, so actions see a signed-in user without a real
 * request.
 */
using MiServicio.Controllers;
using MiServicio.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.Script.Serialization;

namespace MiServicio.Tests
{
    // What the tests share: the JSON that an action answers, and the rows that each test makes for itself.
    public static class Datos
    {
        /// <summary>
        /// Data is serialized and deserialized again so that anonymous objects become dictionaries.
        /// When the top level is an object with a "data" key, that value is taken as the rows.
        /// </summary>
        public static List<Dictionary<string, object>> Filas(JsonResult resultado)
        {
            var serializador = new JavaScriptSerializer();
            object datos = serializador.DeserializeObject(serializador.Serialize(resultado.Data));
            var objeto = datos as Dictionary<string, object>;
            if (objeto != null && objeto.ContainsKey("data"))
            {
                datos = objeto["data"];
            }
            // If the value is not a JSON array at this point, the cast throws.
            return ((object[])datos).Cast<Dictionary<string, object>>().ToList();
        }

        /// <summary>
        /// Reads one top-level field of an object answer, such as status or resultado. A missing
        /// key throws KeyNotFoundException.
        /// </summary>
        public static object Campo(JsonResult resultado, string clave)
        {
            var serializador = new JavaScriptSerializer();
            return serializador.Deserialize<Dictionary<string, object>>(serializador.Serialize(resultado.Data))[clave];
        }

        public static Dictionary<string, object> Fila(JsonResult resultado, string columna, object valor)
        {
            // Single throws unless exactly one listed row matches. The serializer returns whole
            // numbers as int, so callers pass int values for id columns.
            return Filas(resultado).Single(f => Equals(f[columna], valor));
        }

        public static string Unico(string texto)
        {
            // Appends the first 8 hex digits of a new GUID, so "usu" becomes "usu" plus eight
            // characters. Repeated runs against the same database then get distinct names, which
            // keeps Fila's Single lookups from failing.
            return texto + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        public static Usuario NuevoUsuario(string usuario, int idRol = 1, int idArea = 1)
        {
            return new Usuario { IdRol = idRol, Apellidos = "Prueba", Nombres = usuario, Tipo_Doc = "DNI", Num_Doc = "12345678", Direccion = "Calle 1", Celular = "999888777", Usuario1 = usuario, Contraseña = "clave", IdArea = idArea };
        }

        public static int CrearUsuario(string usuario)
        {
            Assert(new UsuarioController().Guardar(NuevoUsuario(usuario)));
            // The new id is found through the unique user name, because Guardar answers only 1 or
            // 0.
            return (int)Fila(new UsuarioController().Obtener(1), "Usuario", usuario)["IdUsuario"];
        }

        public static int CrearEmpresa(string nombre)
        {
            // The RUC is not unique: any name of 18 characters gives "2018". The company is
            // therefore looked up by its name.
            Assert(new EmpresaController().Guardar(new Empresa { Nombre = nombre, RUC = "20" + nombre.Length, Direccion = "Av. Lima 1" },
                new UbicacionEmpresa { Latitud = "-12.0464", Longitud = "-77.0428", Radio = "100" }));
            return (int)Fila(new EmpresaController().Obtener(), "Nombre", nombre)["IdEmpresa"];
        }

        public static int AsignarEmpresa(int idUsuario, int idEmpresa)
        {
            Assert(new UsuarioController().Guardar_UsuarioEmpresa(new UsuarioEmpresa { IdUsuario = idUsuario, IdEmpresa = idEmpresa, Tipo_Horario = 1 }));
            return (int)Fila(new UsuarioController().ListarEmpresa(idUsuario), "IdEmpresa", idEmpresa)["IdUsuarioEmpresa"];
        }

        // The controller as the signed-in user idUsuario sees it: Session["Usuario"] holds that user, as after the login.
        public static T Como<T>(T controlador, int idUsuario) where T : Controller
        {
            // The RouteData is empty, so only the session matters to the actions under test.
            controlador.ControllerContext = new ControllerContext(new Contexto { Sesion = new Sesion { Usuario = new User { IdUsuario = idUsuario } } }, new RouteData(), controlador);
            return controlador;
        }

        class Contexto : HttpContextBase
        {
            public Sesion Sesion;
            public override HttpSessionStateBase Session { get { return Sesion; } }
        }

        class Sesion : HttpSessionStateBase
        {
            public User Usuario;
            /// <summary>
            /// Every other key reads as null, and writes are discarded, so a value an action stores
            /// in the session cannot change what later reads see.
            /// </summary>
            public override object this[string name] { get { return name == "Usuario" ? Usuario : null; } set { } }
        }

        static void Assert(int resultado)
        {
            // The save actions answer 1 on success; any other value fails the test right here.
            Xunit.Assert.Equal(1, resultado);
        }
    }
}

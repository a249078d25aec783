/*
 * Each test takes one feature through its whole cycle on the controllers. It creates rows with the
 * Datos helpers and reads them back as JSON rows through the listing and lookup actions. It then
 * edits them, deactivates or deletes them, and confirms that each change is visible. Rows are
 * picked by unique name or id, because other tests and runs leave their own rows in the same
 * tables. The tests also rely on rows already in the database: area 2 named Operaciones, a role
 * Administrador, a schedule type 1 shown as "Horario fijo", and an account admin.
 */
using MiServicio.Controllers;
using System;
using System.Data.Linq;
using System.Linq;
using Xunit;
using static MiServicio.Tests.Datos;

namespace MiServicio.Tests
{
    // One test per job, through the controllers against PostgreSQL behind the SQL Server stand-in.
    public class TrabajosTests
    {
        [Fact]
        public void Usuarios()
        {
            var c = new UsuarioController();
            string nombre = Unico("usu");
            int id = CrearUsuario(nombre);

            // The user's details must come back without the Contraseña column.
            Assert.False(Fila(c.RecuperarDatos(id), "IdUsuario", id).ContainsKey("Contraseña"));
            var editado = NuevoUsuario(nombre);
            editado.IdUsuario = id;
            editado.Direccion = "Calle 2";
            // Guardar with an IdUsuario set edits that user instead of inserting a new one.
            Assert.Equal(1, c.Guardar(editado));
            Assert.Equal("Calle 2", Fila(c.RecuperarDatos(id), "IdUsuario", id)["Direccion"]);

            Assert.Contains(Filas(c.ListarArea1()), a => Equals(a["ID"], 2));
            Assert.Single(Filas(c.ListarArea(1)));
            Assert.Contains(Filas(c.ListarRol(1)), r => Equals(r["Rol1"], "Administrador"));

            editado.Contraseña = "otra";
            // Actualizar stores the SHA-256 hash of the new password, and EncontrarUsuario returns
            // that stored hash, so the two must match.
            Assert.Equal(1, c.Actualizar(editado));
            Assert.Equal(Utilidades.Encriptar.GetSHA256("otra"), UsuarioController.EncontrarUsuario().Single(u => u.IdUsuario == id).Contraseña);

            // Inactivo keeps the user in Obtener(1) with Estado false, but EncontrarUsuario leaves
            // inactive users out.
            Assert.Equal(1, c.Inactivo(new Usuario { IdUsuario = id }));
            Assert.Equal(false, Fila(c.Obtener(1), "IdUsuario", id)["Estado"]);
            Assert.DoesNotContain(UsuarioController.EncontrarUsuario(), u => u.IdUsuario == id);
        }

        [Fact]
        public void EmpresasDeUnUsuario()
        {
            var c = new UsuarioController();
            int idUsuario = CrearUsuario(Unico("ue"));
            string empresa = Unico("Empresa ue ");
            int idEmpresa = CrearEmpresa(empresa);
            int otra = CrearEmpresa(Unico("Empresa ue "));

            // "Empresa ue " is 11 characters long, so the search term is only the random suffix;
            // for example, "Empresa ue 1a2b3c4d" gives "1a2b3c4d". BuscarEmpresa must find the
            // company from that part of its name.
            Assert.Equal(idEmpresa, Fila(c.BuscarEmpresa(empresa.Substring(11)), "Nombre", empresa)["IdEmpresa"]);
            Assert.Contains(Filas(c.ObtenerEmpresa()), e => Equals(e["IdEmpresa"], idEmpresa));
            Assert.Contains(Filas(c.ListarHorario()), h => Equals(h["ID"], 1));

            int id = AsignarEmpresa(idUsuario, idEmpresa);
            // Tipo_Horario is stored as 1 but listed as its text.
            Assert.Equal("Horario fijo", Fila(c.ListarEmpresa(idUsuario), "IdUsuarioEmpresa", id)["Tipo_Horario"]);
            Assert.Equal(idEmpresa, Fila(c.RecuperarUsuarioEmp(id), "IdUsuarioEmpresa", id)["IdEmpresa"]);

            // Giving IdUsuarioEmpresa moves the existing assignment to the other company instead
            // of adding a second one.
            Assert.Equal(1, c.Guardar_UsuarioEmpresa(new UsuarioEmpresa { IdUsuarioEmpresa = id, IdUsuario = idUsuario, IdEmpresa = otra }));
            Assert.Equal(otra, Fila(c.ListarEmpresa(idUsuario), "IdUsuarioEmpresa", id)["IdEmpresa"]);

            // After the deletion the user has no company left.
            Assert.Equal(1, c.EliminarUsuarioEmpresa(new UsuarioEmpresa { IdUsuarioEmpresa = id }));
            Assert.Empty(Filas(c.ListarEmpresa(idUsuario)));
        }

        [Fact]
        public void RolesYPermisos()
        {
            var c = new RolController();
            var p = new PermisosController();
            string rol = Unico("Rol ");
            Assert.Equal(1, c.Guardar(new Rol { Rol1 = rol, IdArea = 2 }));
            // Obtener names the role in its Rol column, while RecuperarDatos names it Rol1.
            int id = (int)Fila(c.Obtener(), "Rol", rol)["IdRol"];
            Assert.Contains(Filas(c.ListarArea()), a => Equals(a["Nombre"], "Operaciones"));

            Assert.Equal(1, c.Guardar(new Rol { IdRol = id, Rol1 = rol + "b", IdArea = 2 }));
            Assert.Equal(rol + "b", Fila(c.RecuperarDatos(id), "IdRol", id)["Rol1"]);
            // The role's area comes back as its name, not its id.
            Assert.Equal("Operaciones", Fila(c.Obtener(), "IdRol", id)["Area"]);

            Assert.Contains(Filas(p.ListarArea()), a => Equals(a["ID"], 2));
            Assert.Contains(Filas(p.ListarRol(2)), r => Equals(r["ID"], id));
            var permisos = Filas(p.Obtener(id));
            // A new role starts with 10 permission rows, all inactive.
            Assert.Equal(10, permisos.Count);
            Assert.All(permisos, f => Assert.Equal(false, f["Activo"]));

            var activo = permisos.Single(f => Equals(f["Url"], "/Empresa"));
            // Guardar takes XML that lists permission ids with their Activo flag; for an id of 42
            // it reads <Permiso IdPermisos="42" Activo="1" />.
            string xml = string.Format("<Permisos><Permiso IdPermisos=\"{0}\" Activo=\"1\" /></Permisos>", activo["IdPermisos"]);
            Assert.Equal(true, Campo(p.Guardar(xml), "resultado"));
            // Afterwards exactly one of the role's permissions is active, the one for /Empresa.
            Assert.Equal(new object[] { "/Empresa" }, Filas(p.Obtener(id)).Where(f => (bool)f["Activo"]).Select(f => f["Url"]).ToArray());
        }

        [Fact]
        public void Empresas()
        {
            var c = new EmpresaController();
            string nombre = Unico("Empresa ");
            int id = CrearEmpresa(nombre);
            // Radio is stored as text, so the "100" set by CrearEmpresa comes back as a string.
            Assert.Equal("100", Fila(c.RecuperarDatos(id), "IdEmpresa", id)["Radio"]);

            // Guardar with an IdEmpresa set updates the company and its location in one call.
            Assert.Equal(1, c.Guardar(new Empresa { IdEmpresa = id, Nombre = nombre, RUC = "1", Direccion = "Av. 2" }, new UbicacionEmpresa { Latitud = "1", Longitud = "2", Radio = "50" }));
            var fila = Fila(c.Listar(), "IdEmpresa", id);
            Assert.Equal("Av. 2", fila["Direccion"]);
            Assert.Equal("50", fila["Radio"]);

            Assert.Equal(1, c.EliminarDatos(new Empresa { IdEmpresa = id }));
            Assert.DoesNotContain(Filas(c.Obtener()), e => Equals(e["IdEmpresa"], id));
        }

        [Fact]
        public void MarcacionYDetalle()
        {
            int idUsuario = CrearUsuario(Unico("marca"));
            var c = Como(new MarcadorController(), idUsuario);
            string empresa = Unico("Empresa m ");
            int idEmpresa = CrearEmpresa(empresa);
            AsignarEmpresa(idUsuario, idEmpresa);
            Assert.Equal(empresa, Fila(c.ListarEmpresa(idUsuario), "IdEmpresa", idEmpresa)["Nombre"]);
            Assert.Equal("-12.0464", Fila(c.ListarEmpresaMarcar(idEmpresa), "IdEmpresa", idEmpresa)["Latitud"]);

            var foto = new Binary(new byte[] { 1, 2, 3 });
            // Opens a marking: a Ubicacion row for the user and date, plus a detail with start
            // time, photo and coordinates. The longitude field is spelled Longitug.
            Assert.Equal(1, c.GuardarDatos(new Ubicacion { IdUsuario = idUsuario, Fecha = DateTime.Today },
                new Detalle_Ubicacion { IdEmpresa = idEmpresa, Hora_Inicio = "08:00:00", Foto = foto, Latitud = "-12.0465", Longitug = "-77.0429" }));
            // UltimaUbi lists only markings that are still open, so exactly one row is expected
            // here.
            var abierta = Filas(c.UltimaUbi(idUsuario)).Single();
            int idUbicacion = (int)abierta["IdUbicacion"], idDetalle = (int)abierta["IdDetalle_Ubicacion"];
            Assert.Equal("-77.0429", abierta["Longitug"]);
            Assert.Equal("08:00:00", Filas(c.UltimaMarcacion(idUsuario)).Single()["Hora_Inicio"]);
            using (var db = new BDPrideraDataContext())
            {
                // Binary equality compares the byte contents, so the stored photo must read back
                // unchanged.
                Assert.Equal(foto, db.Detalle_Ubicacion.Single(x => x.IdDetalle_Ubicacion == idDetalle).Foto);
            }

            // Passing the existing ids with a Hora_Fin closes the open marking, which then leaves
            // UltimaUbi.
            Assert.Equal(1, c.GuardarDatos(new Ubicacion(), new Detalle_Ubicacion { IdUbicacion = idUbicacion, IdDetalle_Ubicacion = idDetalle, Hora_Fin = "12:00:00" }));
            Assert.Empty(Filas(c.UltimaUbi(idUsuario)));
            Assert.Equal("12:00:00", Filas(c.UltimaMarcacion(idUsuario)).Single()["Hora_Fin"]);

            Assert.Equal(1, c.GuardarDatos(new Ubicacion { IdUsuario = idUsuario, Fecha = DateTime.Today },
                new Detalle_Ubicacion { IdEmpresa = idEmpresa, Hora_Inicio = "13:00:00", Latitud = "1", Longitug = "2" }));
            int segunda = (int)Filas(c.UltimaUbi(idUsuario)).Single()["IdUbicacion"];
            // FinalizarServicio closes a marking by IdUbicacion alone and stores the end
            // coordinates and photo.
            Assert.Equal(1, c.FinalizarServicio(new Detalle_Ubicacion { IdUbicacion = segunda, Hora_Fin = "18:00:00", Fin_Latitud = "3", fin_Longitud = "4", Foto_Fin = foto }));
            Assert.Empty(Filas(c.UltimaUbi(idUsuario)));
            // The latest marking is now the second one; its detail id is the one DatosFinServicio
            // reads.
            int idFin = (int)Filas(c.UltimaMarcacion(idUsuario)).Single()["IdDetalle_Ubicacion"];

            var d = new DetalleMarcacionController();
            Assert.Contains(Filas(d.Obtener(1)), m => Equals(m["IdDetalle_Ubicacion"], idDetalle) && Equals(m["Empresa"], empresa));
            // The day's search finds both markings for this company, while a range starting
            // tomorrow finds none.
            Assert.Equal(2, Filas(d.Buscar(1, DateTime.Today, DateTime.Today)).Count(m => Equals(m["Empresa"], empresa)));
            Assert.DoesNotContain(Filas(d.Buscar(1, DateTime.Today.AddDays(1), DateTime.Today.AddDays(2))), m => Equals(m["Empresa"], empresa));
            Assert.Equal("-12.0465", Filas(d.RecuperarDatos(idDetalle)).Single()["Latitud"]);
            var fin = Filas(d.DatosFinServicio(idFin)).Single();
            Assert.Equal("3", fin["Fin_Latitud"]);
            Assert.Equal("4", fin["fin_Longitud"]);

            // Editar replaces both times and records who edited the marking.
            Assert.Equal(1, d.Editar(new Detalle_Ubicacion { IdDetalle_Ubicacion = idDetalle, Hora_Inicio = "08:30:00", Hora_Fin = "12:30:00", Edita = "Administrador" }));
            var editada = Filas(d.RecuperarMarcacion(idDetalle)).Single();
            Assert.Equal("08:30:00", editada["Hora_Inicio"]);
            Assert.Equal("Administrador", editada["Edita"]);
            Assert.Contains(Filas(d.ListarEmpresa()), e => Equals(e["Nombre"], empresa));
            // The user was made with IdRol 1 and IdArea 1, so it is listed for 1 and not for 2.
            Assert.Contains(Filas(d.ListarUsuario(1)), u => Equals(u["IdUsuario"], idUsuario));
            Assert.DoesNotContain(Filas(d.ListarUsuario(2)), u => Equals(u["IdUsuario"], idUsuario));
        }

        [Fact]
        public void HorarioYAprobacion()
        {
            string usuario = Unico("hor");
            int idUsuario = CrearUsuario(usuario);
            var c = Como(new HorarioController(), idUsuario);
            string empresa = Unico("Empresa h ");
            // The first day of the current month at 08:00.
            var inicio = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1, 8, 0, 0);

            // SaveEvent without an IdEvento creates an event.
            Assert.Equal(true, Campo(c.SaveEvent(new Eventos { IdUsuario = idUsuario, Empresa = empresa, Inicio = inicio, Fin = inicio.AddHours(9), Color = "#ff0000" }), "status"));
            int id = (int)Filas(c.GetEvents(idUsuario)).Single()["IdEvento"];
            Assert.Equal("#ff0000", Fila(c.RecuperarDatos(id), "IdEvento", id)["Color"]);

            // With the IdEvento it updates that same event, here moving it one hour later and
            // marking it all-day.
            Assert.Equal(true, Campo(c.SaveEvent(new Eventos { IdEvento = id, IdUsuario = idUsuario, Empresa = empresa, Inicio = inicio.AddHours(1), Todo_Dia = true }), "status"));
            var evento = Fila(c.GetEvents(idUsuario), "IdEvento", id);
            Assert.Equal(true, evento["Todo_Dia"]);
            // JavaScriptSerializer reads dates back as UTC, so ToLocalTime is needed before
            // comparing with the local start time; for example, 09:00 local becomes 09:00 again
            // after the round trip.
            Assert.Equal(inicio.AddHours(1), ((DateTime)evento["Inicio"]).ToLocalTime());
            // Before approval, the user's events carry Estado false.
            Assert.Equal(false, Fila(c.DesAprobar(idUsuario), "IdEvento", id)["Estado"]);

            var a = new HorarioAdminController();
            // The administrator side finds events by company name and shows the user's name with
            // each one.
            Assert.Equal(usuario, Fila(a.GetEvents(empresa), "IdEvento", id)["Usuario"]);
            Assert.Single(Filas(a.GetEventsUsuario(empresa, usuario)));
            Assert.Empty(Filas(a.GetEventsUsuario(empresa, "admin")));
            Assert.Equal(idUsuario, Filas(a.UsuarioId(usuario)).Single()["IdUsuario"]);
            // Aprobar approves the user's events for that company, which turns Estado to true.
            Assert.Equal(1, a.Aprobar(new Eventos { IdUsuario = idUsuario, Empresa = empresa }));
            Assert.Equal(true, Fila(c.DesAprobar(idUsuario), "IdEvento", id)["Estado"]);

            // Once the event is deleted, the user has no events left.
            Assert.Equal(true, Campo(c.DeleteEvent(id), "status"));
            Assert.Empty(Filas(c.GetEvents(idUsuario)));
        }
    }
}

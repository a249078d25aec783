/*
 * Calls controllers directly against the database and provokes failures on purpose: an IdEmpresa
 * of -1, an oversized latitude, negative ids, or a controller acting as a different user through
 * Como. After a failed two-row save, a new data context is queried to show that no first row was
 * kept. Ownership checks compare the session user with the ids in the request. A refused call must
 * answer status false or 0, and the owner's event and open marking must read back unchanged
 * afterwards.
 */
using MiServicio.Controllers;
using System;
using System.Linq;
using Xunit;
using static MiServicio.Tests.Datos;

namespace MiServicio.Tests
{
    // The rules the jobs rest on: both rows of a save or neither, a refused save answers 0, and no one changes another user's records.
    public class RoturaTests
    {
        [Fact]
        public void UnaMarcacionCuyaSegundaFilaFallaNoDejaLaPrimera()
        {
            // The Ubicacion row alone would be valid; the IdEmpresa of -1 is what makes the
            // Detalle_Ubicacion row fail.
            int idUsuario = CrearUsuario(Unico("falla"));
            Assert.Equal(0, Como(new MarcadorController(), idUsuario).GuardarDatos(new Ubicacion { IdUsuario = idUsuario, Fecha = DateTime.Today },
                new Detalle_Ubicacion { IdEmpresa = -1, Hora_Inicio = "08:00:00" }));
            // A new data context reads what the database holds, not objects the controller's
            // context may still track.
            using (var db = new BDPrideraDataContext())
            {
                Assert.False(db.Ubicacion.Any(u => u.IdUsuario == idUsuario));
            }
        }

        [Fact]
        public void UnaEmpresaCuyaUbicacionFallaNoQueda()
        {
            string nombre = Unico("Sin ubicacion ");
            // The 60-character latitude makes the UbicacionEmpresa row fail, so the Empresa row
            // saved before it must be gone as well.
            Assert.Equal(0, new EmpresaController().Guardar(new Empresa { Nombre = nombre, RUC = "1", Direccion = "Av. 1" },
                new UbicacionEmpresa { Latitud = new string('9', 60), Longitud = "1", Radio = "1" }));
            using (var db = new BDPrideraDataContext())
            {
                Assert.False(db.Empresa.Any(e => e.Nombre == nombre));
            }
        }

        [Fact]
        public void NadieCambiaNiMarcaLoDeOtroUsuario()
        {
            // Two fresh users, so the owner's event and marking are the only ones GetEvents and
            // UltimaUbi can return.
            int duenio = CrearUsuario(Unico("duenio")), otro = CrearUsuario(Unico("otro"));
            int idEmpresa = CrearEmpresa(Unico("Empresa d "));
            var horario = Como(new HorarioController(), duenio);
            var horarioAjeno = Como(new HorarioController(), otro);
            var inicio = DateTime.Today.AddHours(8);
            Assert.Equal(true, Campo(horario.SaveEvent(new Eventos { IdUsuario = duenio, Empresa = "A", Inicio = inicio }), "status"));
            int idEvento = (int)Filas(horario.GetEvents(duenio)).Single()["IdEvento"];
            // Another user may not overwrite the owner's event, even when naming himself as its
            // user.
            Assert.Equal(false, Campo(horarioAjeno.SaveEvent(new Eventos { IdEvento = idEvento, IdUsuario = otro, Empresa = "B", Inicio = inicio }), "status"));
            // Another user may not create an event in the owner's name.
            Assert.Equal(false, Campo(horarioAjeno.SaveEvent(new Eventos { IdUsuario = duenio, Empresa = "B", Inicio = inicio }), "status"));
            // The owner may not hand his own event over to another user.
            Assert.Equal(false, Campo(horario.SaveEvent(new Eventos { IdEvento = idEvento, IdUsuario = otro, Empresa = "B", Inicio = inicio }), "status"));
            Assert.Equal(false, Campo(horarioAjeno.DeleteEvent(idEvento), "status"));
            // After every refused call the single event still has its original company "A".
            Assert.Equal("A", Filas(horario.GetEvents(duenio)).Single()["Empresa"]);

            var marcador = Como(new MarcadorController(), duenio);
            var marcadorAjeno = Como(new MarcadorController(), otro);
            // Only the session user may open a marking for himself: the other controller is
            // refused and the owner's succeeds.
            Assert.Equal(0, marcadorAjeno.GuardarDatos(new Ubicacion { IdUsuario = duenio, Fecha = DateTime.Today }, new Detalle_Ubicacion { IdEmpresa = idEmpresa, Hora_Inicio = "08:00:00" }));
            Assert.Equal(1, marcador.GuardarDatos(new Ubicacion { IdUsuario = duenio, Fecha = DateTime.Today }, new Detalle_Ubicacion { IdEmpresa = idEmpresa, Hora_Inicio = "08:00:00" }));
            var abierta = Filas(marcador.UltimaUbi(duenio)).Single();
            int idUbicacion = (int)abierta["IdUbicacion"];
            // Another user can close the owner's open marking neither through GuardarDatos with
            // Hora_Fin nor through FinalizarServicio.
            Assert.Equal(0, marcadorAjeno.GuardarDatos(new Ubicacion(), new Detalle_Ubicacion { IdUbicacion = idUbicacion, IdDetalle_Ubicacion = (int)abierta["IdDetalle_Ubicacion"], Hora_Fin = "12:00:00" }));
            Assert.Equal(0, marcadorAjeno.FinalizarServicio(new Detalle_Ubicacion { IdUbicacion = idUbicacion, Hora_Fin = "12:00:00" }));
            Assert.Equal(idUbicacion, Filas(marcador.UltimaUbi(duenio)).Single()["IdUbicacion"]);
        }

        [Fact]
        public void UnGuardadoQueLaBaseRechazaResponde0()
        {
            // Role, area, user and company ids of -1 make each insert fail in the database, and
            // each action must turn that failure into 0 instead of an exception.
            Assert.Equal(0, new UsuarioController().Guardar(NuevoUsuario(Unico("rechazo"), idRol: -1)));
            Assert.Equal(0, new RolController().Guardar(new Rol { Rol1 = Unico("Rol "), IdArea = -1 }));
            Assert.Equal(0, new UsuarioController().Guardar_UsuarioEmpresa(new UsuarioEmpresa { IdUsuario = -1, IdEmpresa = -1 }));
        }
    }
}

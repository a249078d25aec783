using MiServicio.Controllers;
using System;
using System.Linq;
using Xunit;
using static MiServicio.Tests.Datos;

namespace MiServicio.Tests
{
    // The rules the jobs rest on: both rows of a save or neither, and a refused save answers 0.
    public class RoturaTests
    {
        [Fact]
        public void UnaMarcacionCuyaSegundaFilaFallaNoDejaLaPrimera()
        {
            int idUsuario = CrearUsuario(Unico("falla"));
            Assert.Equal(0, new MarcadorController().GuardarDatos(new Ubicacion { IdUsuario = idUsuario, Fecha = DateTime.Today },
                new Detalle_Ubicacion { IdEmpresa = -1, Hora_Inicio = "08:00:00" }));
            using (var db = new BDPrideraDataContext())
            {
                Assert.False(db.Ubicacion.Any(u => u.IdUsuario == idUsuario));
            }
        }

        [Fact]
        public void UnaEmpresaCuyaUbicacionFallaNoQueda()
        {
            string nombre = Unico("Sin ubicacion ");
            Assert.Equal(0, new EmpresaController().Guardar(new Empresa { Nombre = nombre, RUC = "1", Direccion = "Av. 1" },
                new UbicacionEmpresa { Latitud = new string('9', 60), Longitud = "1", Radio = "1" }));
            using (var db = new BDPrideraDataContext())
            {
                Assert.False(db.Empresa.Any(e => e.Nombre == nombre));
            }
        }

        [Fact]
        public void UnGuardadoQueLaBaseRechazaResponde0()
        {
            Assert.Equal(0, new UsuarioController().Guardar(NuevoUsuario(Unico("rechazo"), idRol: -1)));
            Assert.Equal(0, new RolController().Guardar(new Rol { Rol1 = Unico("Rol "), IdArea = -1 }));
            Assert.Equal(0, new UsuarioController().Guardar_UsuarioEmpresa(new UsuarioEmpresa { IdUsuario = -1, IdEmpresa = -1 }));
        }
    }
}

/*
 * Runs end-to-end checks over HTTP against the running site. Each test has its own client with a
 * cookie container, so the session cookie set by the login post is sent on later requests. The
 * handler follows redirects, and the final RequestMessage URI shows where the server sent the
 * client. The tests check that an administrator gets every page title, that data-changing actions
 * send unauthenticated callers to the login, and that a wrong password keeps the client on the
 * login page.
 */
using System.Net;
using System.Net.Http;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xunit;

namespace MiServicio.Tests
{
    // Through the running application (start.sh): http://127.0.0.1:8080/
    public class PaginasTests
    {
        const string Sitio = "http://127.0.0.1:8080";

        static HttpClient Cliente()
        {
            // A new cookie container per client keeps sessions apart between tests.
            // HttpClientHandler follows redirects by default.
            return new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });
        }

        static Task<HttpResponseMessage> Entrar(HttpClient cliente, string clave)
        {
            // The login form fields are correo and clave, and the account is always admin; only
            // the password varies.
            var datos = new FormUrlEncodedContent(new Dictionary<string, string> { { "correo", "admin" }, { "clave", clave } });
            return cliente.PostAsync(Sitio + "/Login", datos);
        }

        [Fact]
        public async Task ElAdministradorAbreCadaPagina()
        {
            using (var cliente = Cliente())
            {
                // A successful login ends its redirect chain at /Home.
                Assert.EndsWith("/Home", (await Entrar(cliente, "admin123")).RequestMessage.RequestUri.AbsolutePath);
                // Maps each controller path to its expected title text; the page must contain
                // exactly "<title>" plus that text plus " - MiServicio</title>".
                var paginas = new Dictionary<string, string>
                {
                    { "Home", "Inicio" }, { "Usuario", "Usuarios" }, { "Rol", "Roles" }, { "Permisos", "Permisos" },
                    { "Empresa", "Empresas" }, { "Marcador", "Marcador" }, { "Horario", "Mi horario" },
                    { "HorarioAdmin", "Aprobar horarios" }, { "DetalleMarcacion", "Detalle de marcaciones" },
                    { "HorarioFijo", "Horario fijo" }, { "Mensaje", "Mensajes" }
                };
                foreach (var pagina in paginas)
                {
                    var respuesta = await cliente.GetAsync(Sitio + "/" + pagina.Key);
                    Assert.Equal(HttpStatusCode.OK, respuesta.StatusCode);
                    Assert.Contains("<title>" + pagina.Value + " - MiServicio</title>", await respuesta.Content.ReadAsStringAsync());
                }
                // The home page must show the signed-in account's role name.
                Assert.Contains("Administrador General", await cliente.GetStringAsync(Sitio + "/Home"));
            }
        }

        [Fact]
        public async Task LoQueCambiaDatosPideSesionYPost()
        {
            using (var cliente = Cliente())
            {
                // Each empty POST made without a session must end, after redirects, on /Login.
                foreach (var accion in new[] { "/Rol/Guardar", "/DetalleMarcacion/Editar", "/Empresa/EliminarDatos", "/Permisos/Guardar" })
                {
                    var respuesta = await cliente.PostAsync(Sitio + accion, new FormUrlEncodedContent(new Dictionary<string, string>()));
                    Assert.Equal("/Login", respuesta.RequestMessage.RequestUri.AbsolutePath);
                }
                await Entrar(cliente, "admin123");
                // Even when signed in, a GET to these actions must answer 404, so they do not run
                // without a POST.
                Assert.Equal(HttpStatusCode.NotFound, (await cliente.GetAsync(Sitio + "/Usuario/Inactivo?IdUsuario=-1")).StatusCode);
                Assert.Equal(HttpStatusCode.NotFound, (await cliente.GetAsync(Sitio + "/Permisos/ActualizarPermisos?Detalle=x")).StatusCode);
            }
        }

        [Fact]
        public async Task UnaClaveErradaSeQuedaEnElLogin()
        {
            using (var cliente = Cliente())
            {
                var respuesta = await Entrar(cliente, "errada");
                // On a wrong password the client stays on /Login and the page carries the error
                // message.
                Assert.Equal("/Login", respuesta.RequestMessage.RequestUri.AbsolutePath);
                Assert.Contains("Usuario y/o contrasena Incorrectos", await respuesta.Content.ReadAsStringAsync());
                // StartsWith also accepts a longer login path such as /Login/Index, since
                // AbsolutePath drops any query string.
                Assert.StartsWith("/Login", (await cliente.GetAsync(Sitio + "/Usuario")).RequestMessage.RequestUri.AbsolutePath);
            }
        }
    }
}

using System.Threading.Tasks;
using Xunit;

namespace VELNONOR.Tests
{
    public class LoginTests
    {
        [Fact]
        public async Task LoginMuestraElFormulario()
        {
            string html = await new Sitio().Texto("/Login");
            Assert.Contains("name=\"Correo\"", html);
            Assert.Contains("name=\"Password\"", html);
        }

        [Fact]
        public async Task SinCookiesElInicioTerminaEnLogin()
        {
            var respuesta = await new Sitio().Http.GetAsync("/");
            // The response's request is the last one after redirects, so its path shows where the
            // unauthenticated visit ended.
            Assert.Equal("/Login", respuesta.RequestMessage.RequestUri.AbsolutePath);
        }

        [Fact]
        public async Task ElAdminIngresaYVeLasUltimasNoticias()
        {
            var sitio = new Sitio();
            var respuesta = await sitio.Login(Sitio.Admin, Sitio.AdminPassword);
            string html = await Sitio.Leer(respuesta);
            Assert.Equal("/", respuesta.RequestMessage.RequestUri.AbsolutePath);
            // A successful login must leave the idUsuario cookie, and the failed login below must
            // not.
            Assert.True(sitio.TieneCookie("idUsuario"));
            Assert.Contains("Últimas noticias de seguridad", html);
            Assert.Contains("Últimas noticias de vecinos", html);
        }

        [Fact]
        public async Task PasswordIncorrectaEsRechazada()
        {
            var sitio = new Sitio();
            var respuesta = await sitio.Login(Sitio.Admin, "otra-clave");
            Assert.Contains("Acceso denegado: usuario o contraseña incorrectos, reingrese la información.", await Sitio.Leer(respuesta));
            Assert.False(sitio.TieneCookie("idUsuario"));
        }

        [Fact]
        public async Task CerrarSesionVuelveAlLogin()
        {
            var sitio = await Sitio.ComoAdmin();
            // Closing the session must end it, so the home page sends the browser back to the
            // login.
            await sitio.Texto("/Login/CerrarSesion");
            var respuesta = await sitio.Http.GetAsync("/");
            Assert.Equal("/Login", respuesta.RequestMessage.RequestUri.AbsolutePath);
        }
    }
}

/*
 * Integration tests for user administration on the running site: creating, editing, importing,
 * deleting and reporting on users, through Sitio as the admin and as an ordinary neighbour. All
 * tests work on one shared database, so each new user gets a unique e-mail from Sitio.Unico, and
 * the assembly attribute in Sitio.cs keeps the tests from running in parallel. Campos re-reads a
 * page's form so that a test can change a field and post it back. Ingresa checks a login in a
 * fresh session, and Lista joins every page of the user list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace VELNONOR.Tests
{
    public class UsuarioTests
    {
        // The text and hidden fields of a page's form, as a browser would post them.
        static Dictionary<string, string> Campos(string html) =>
            Regex.Matches(html, "<input type=\"(?:hidden|text)\"[^>]*name=\"(\\w+)\" value=\"([^\"]*)\"")
                .GroupBy(m => m.Groups[1].Value).ToDictionary(g => g.Key, g => g.First().Groups[2].Value);

        /// <summary>
        /// A login counts as accepted when the request it ends on after the redirects are followed
        /// has the path "/". A new Sitio is used so the test's own sessions are left untouched.
        /// </summary>
        static async Task<bool> Ingresa(string correo, string password) =>
            (await new Sitio().Login(correo, password)).RequestMessage.RequestUri.AbsolutePath == "/";

        // All pages of the users' list, following "Siguiente".
        static async Task<string> Lista(Sitio admin)
        {
            var todo = new StringBuilder();
            // Requests page 1, 2, and so on until a page has no link text ">Siguiente<"; that last
            // page is still appended.
            for (int page = 1; ; page++)
            {
                string html = await admin.Texto("/Usuario?page=" + page);
                todo.Append(html);
                if (!html.Contains(">Siguiente<")) return todo.ToString();
            }
        }

        [Fact]
        public async Task AdminCreaUsuarioQueIngresa_CorreoRepetidoRechazado()
        {
            // Creates a user, checks the success message and the link to set its password, and
            // checks that the new credentials log in.
            var admin = await Sitio.ComoAdmin();
            string correo = Sitio.Unico("nuevo") + "@x.example";
            var (html, id) = await admin.CreaUsuario(correo, "Clave.1");
            Assert.Contains("Se ha creado el usuario correctamente.", html);
            Assert.Contains("/Usuario/CreatePassword/" + id, html);
            Assert.True(await Ingresa(correo, "Clave.1"));
            // The same e-mail in upper case must be refused, so the duplicate check ignores case.
            Assert.Contains("El correo ingresado ya existe registrado. Intente con otro correo.", (await admin.CreaUsuario(correo.ToUpper(), "Otra")).html);
        }

        [Fact]
        public async Task PasadoElMaximoDelBarrioNoSeCreanUsuarios()
        {
            var admin = await Sitio.ComoAdmin();
            string prefijo = Sitio.Unico("Lim");
            // Builds 55 CSV lines of eight fields in the order of the create form's fields, with
            // names prefix-01 to prefix-55 so that the cleanup can find them by prefix.
            var csv = string.Join("\n", Enumerable.Range(1, 55).Select(i => $"r{i},{prefijo}-{i:00},Dir,{i},22,99,{prefijo}{i}@x.example,Cl"));
            try
            {
                string html = await Sitio.Leer(await admin.PostArchivos("/Usuario/Importar", new(), new() { ["Archivo"] = ("u.csv", Encoding.UTF8.GetBytes(csv)) }));
                // The import must stop once the neighbourhood reaches its maximum; a create made
                // afterwards reports the maximum and the current count as 50 and 50.
                Assert.Contains(": No se pueden ingresar más usuarios, el máximo de usuarios permitidos para el barrio superada.", html);
                Assert.Contains("No se pueden ingresar más usuarios. Se ha superado el máximo de usuarios permitido para el barrio. Máximo permitido: 50 , usuarios actuales: 50",
                    (await admin.CreaUsuario(Sitio.Unico("tarde") + "@x.example", "Cl")).html);
                // With the list this full, page 2 must link back to page 1 and on to page 3.
                string pagina2 = await admin.Texto("/Usuario?page=2");
                Assert.Contains("href=\"/Usuario?page=1\">Anterior<", pagina2);
                Assert.Contains("href=\"/Usuario?page=3\">Siguiente<", pagina2);
            }
            finally
            {
                // Runs even after a failed assertion: every list row linking to a user whose name
                // starts with the prefix is deleted, and each deletion must report success.
                foreach (Match m in Regex.Matches(await Lista(admin), "/Usuario/Create/(\\d+)\">" + prefijo))
                    Assert.Equal("Usuario eliminado con éxito.", (await admin.Json("/Usuario/Elimina/" + m.Groups[1].Value)).GetProperty("mensaje").GetString());
            }
        }

        [Fact]
        public async Task EdicionPorAdminYPorElUsuario_ConservaPasswordYNotificaciones()
        {
            var admin = await Sitio.ComoAdmin();
            string correo = Sitio.Unico("edita") + "@x.example";
            // The user is created with chkNotificaSeg ticked, and the final form must still show
            // it checked.
            var (_, id) = await admin.CreaUsuario(correo, "Clave.1", "chkNotificaSeg");
            // An existing user's form carries existeUsuario "S"; posting it back with that value
            // modifies the user instead of creating one.
            var campos = Campos(await admin.Texto("/Usuario/Create/" + id));
            Assert.Equal("S", campos["existeUsuario"]);
            campos["Nombre"] = "Cambiado por admin";
            campos["chkNotificaSeg"] = "on";
            // Campos takes only hidden and text inputs, so no Password field is posted here; the
            // later Ingresa with the old password shows the password was kept.
            Assert.Contains("Se ha modificado el usuario correctamente.", await admin.TextoPost("/Usuario/Create", campos));

            var vecino = new Sitio();
            await vecino.Login(correo, "Clave.1");
            // The neighbour edits his own record through /Usuario/Edit, starting from the admin's
            // change.
            campos = Campos(await vecino.Texto("/Usuario/Edit/" + id));
            Assert.Equal("Cambiado por admin", campos["Nombre"]);
            campos["Nombre"] = "Cambiado por mí";
            Assert.Contains("Datos modificados exitósamente.", await vecino.TextoPost("/Usuario/Edit", campos));
            // After both edits, the old password still logs in, and the admin's form keeps the
            // neighbour's name with chkNotificaSeg ticked and chkNotificaVec unticked.
            Assert.True(await Ingresa(correo, "Clave.1"));
            string form = await admin.Texto("/Usuario/Create/" + id);
            Assert.Contains("value=\"Cambiado por mí\"", form);
            Assert.Contains("name=\"chkNotificaSeg\" checked", form);
            Assert.DoesNotContain("name=\"chkNotificaVec\" checked", form);

            // The neighbour's requests for user 1's pages must end at the login page, and the
            // admin's e-mail must not appear in what comes back.
            foreach (var ruta in new[] { "/Usuario/Edit/1", "/Usuario/Create/1" })
            {
                var respuesta = await vecino.Http.GetAsync(ruta);
                Assert.Equal("/Login", respuesta.RequestMessage.RequestUri.AbsolutePath);
                Assert.DoesNotContain(Sitio.Admin, await Sitio.Leer(respuesta));
            }

            // The neighbour's posts on another user's data, and his import, end at the login and change nothing.
            string otroCorreo = Sitio.Unico("otro") + "@x.example", importado = Sitio.Unico("imp") + "@x.example";
            var (_, otro) = await admin.CreaUsuario(otroCorreo, "Clave.2");
            var datosOtro = Campos(await admin.Texto("/Usuario/Create/" + otro));
            datosOtro["Nombre"] = "Cambiado por el vecino";
            foreach (var respuesta in new[] { await vecino.Post("/Usuario/Edit", datosOtro), await vecino.Post("/Usuario/Create", datosOtro),
                await vecino.Post("/Usuario/CreatePassword/" + otro, new() { ["password"] = "Otra.3" }), await vecino.Post("/Usuario/Elimina/" + otro, new()),
                await vecino.PostArchivos("/Usuario/Importar", new(), new() { ["Archivo"] = ("u.csv", Encoding.UTF8.GetBytes($"r1,Importado,Dir,1,22,99,{importado},Cl.1")) }) })
                Assert.Equal("/Login", respuesta.RequestMessage.RequestUri.AbsolutePath);
            // The other user's unchanged password and name, and the missing imported user, show
            // that none of the five posts took effect.
            Assert.True(await Ingresa(otroCorreo, "Clave.2"));
            Assert.False(await Ingresa(importado, "Cl.1"));
            Assert.Contains($"value=\"Vecino {otroCorreo}\"", await admin.Texto("/Usuario/Create/" + otro));
        }

        [Fact]
        public async Task CreatePasswordCambiaLaClave()
        {
            var admin = await Sitio.ComoAdmin();
            string correo = Sitio.Unico("clave") + "@x.example";
            var (_, id) = await admin.CreaUsuario(correo, "Vieja.1");
            // CreatePassword answers in JSON with a mensaje property; afterwards only the new
            // password logs in.
            var json = await admin.Json("/Usuario/CreatePassword/" + id, new() { ["password"] = "Nueva.2" });
            Assert.Equal("Password actualizado con éxito.", json.GetProperty("mensaje").GetString());
            Assert.True(await Ingresa(correo, "Nueva.2"));
            Assert.False(await Ingresa(correo, "Vieja.1"));
        }

        [Fact]
        public async Task ImportarCreaLasLineasBuenasEInformaLasErroneas()
        {
            var admin = await Sitio.ComoAdmin();
            string bueno = Sitio.Unico("imp") + "@x.example";
            // Five lines, one per case: a good line, one with only 4 fields, an empty name, the
            // admin's existing e-mail and a malformed e-mail. The first line ends in \r\n, so a
            // CRLF break must also split lines.
            string csv = $"r1,Importado,Dir,1,22,99,{bueno},Cl.1\r\nr2,Corto,Dir,2\nr3,,Dir,3,22,99,{Sitio.Unico("v")}@x.example,Cl\n" +
                         $"r4,Repetido,Dir,4,22,99,{Sitio.Admin},Cl\nr5,Malo,Dir,5,22,99,no-es-correo,Cl\n";
            string html = await Sitio.Leer(await admin.PostArchivos("/Usuario/Importar", new(), new() { ["Archivo"] = ("u.csv", Encoding.UTF8.GetBytes(csv)) }));
            Assert.Contains("Se han importado al sistema 1 usuarios exitósamente.", html);
            Assert.Contains("No se han podido importar al sistema 4 usuarios", html);
            Assert.Contains("Línea 2: La cantidad de datos no es la esperada (cantidad esperada = 8, cantidad en archivo = 4).", html);
            // split with RemoveEmptyEntries: an empty field shows as a missing one
            Assert.Contains("Línea 3: La cantidad de datos no es la esperada (cantidad esperada = 8, cantidad en archivo = 7).", html);
            Assert.Contains($"Línea 4: El correo ingresado ({Sitio.Admin}) ya existe dentro del sistema.", html);
            Assert.Contains("Línea 5: El correo ingresado (no-es-correo) no tiene una estructura de correo válida.", html);
            Assert.True(await Ingresa(bueno, "Cl.1"));

            // 500001 zero bytes, one byte over 500 000, must be refused for its size.
            html = await Sitio.Leer(await admin.PostArchivos("/Usuario/Importar", new(), new() { ["Archivo"] = ("u.csv", new byte[500001]) }));
            Assert.Contains("Imposible importar: El archivo supera el tamaño de 500 KB", html);
        }

        [Fact]
        public async Task EstadisticasYEliminaBorraODesactiva()
        {
            var admin = await Sitio.ComoAdmin();
            var (_, sinActividad) = await admin.CreaUsuario(Sitio.Unico("borra") + "@x.example", "Cl");
            // A user with no activity is deleted outright; deleting the same id again reports that
            // the user does not exist.
            Assert.Equal("Usuario eliminado con éxito.", (await admin.Json("/Usuario/Elimina/" + sinActividad)).GetProperty("mensaje").GetString());
            Assert.Equal("No existe registrado el usuario.", (await admin.Json("/Usuario/Elimina/" + sinActividad)).GetProperty("mensaje").GetString());

            string correo = Sitio.Unico("activo") + "@x.example", titulo = Sitio.Unico("Noticia");
            var (_, id) = await admin.CreaUsuario(correo, "Cl.1");
            var vecino = new Sitio();
            await vecino.Login(correo, "Cl.1");
            await vecino.PostArchivos("/Noticia/Create", new() { ["ID"] = "0", ["Titulo"] = titulo, ["Cuerpo"] = "Texto", ["Seguridad"] = "N" }, new());
            string lista = await vecino.Texto("/Noticia?tipoNoticia=N&sortOrder=MN");
            // The news id is taken from the last Details link that comes before the first
            // occurrence of the title in the page.
            string noticia = Regex.Matches(lista.Substring(0, lista.IndexOf(titulo)), "/Noticia/Details/(\\d+)").Last().Groups[1].Value;
            // Opening the details and posting a comment give this user one visit and one comment,
            // which the statistics JSON returns as strings.
            await vecino.Texto("/Noticia/Details/" + noticia);
            await vecino.Post("/Noticia/AddComentario/" + noticia, new() { ["comentario"] = "Hola" });

            var estadistica = await admin.Json("/Usuario/GetEstadisticasUsuario/" + id);
            Assert.Equal("1", estadistica.GetProperty("comentarios").GetString());
            Assert.Equal("1", estadistica.GetProperty("visitas").GetString());

            // With that activity the user can't be deleted: Elimina deactivates him instead, his
            // login is refused from then on, and the list shows his row in red.
            Assert.Equal("Usuario no puede ser eliminado, debido a que tiene movimientos registrados, el usuario ha sido desactivado con éxito.",
                (await admin.Json("/Usuario/Elimina/" + id)).GetProperty("mensaje").GetString());
            Assert.Contains("Acceso denegado: El usuario ha sido desactivado por el administrador.", await Sitio.Leer(await new Sitio().Login(correo, "Cl.1")));
            Assert.Matches($"<tr style='color:red'>\\s*<td><a href=\"/Usuario/Create/{id}\">", await Lista(admin));
        }

        [Fact]
        public async Task DetailsYDeleteAbren()
        {
            var admin = await Sitio.ComoAdmin();
            // Both pages for user 1 must open for the admin with their heading.
            Assert.Contains("<h2>Detalle de usuario</h2>", await admin.Texto("/Usuario/Details/1"));
            Assert.Contains("<h2>Eliminar usuario</h2>", await admin.Texto("/Usuario/Delete/1"));
        }
    }
}

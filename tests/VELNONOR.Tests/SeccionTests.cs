using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace VELNONOR.Tests
{
    /// <summary>
    /// Tests of the Seccion pages run over HTTP against the started site, as the admin or as a
    /// neighbour.
    /// </summary>
    public class SeccionTests
    {
        // The admin creates a section and a category in it (through Index and Details); returns their ids.
        static async Task<(int seccion, int categoria)> CreaCategoria(Sitio admin, string seccion, string categoria)
        {
            // Id 0 asks for a new section. The message is checked first so that a refused create
            // fails here and not as a parse error in Id.
            var r = await admin.Json("/Seccion/Create/0", new() { ["nombreSeccion"] = seccion });
            Assert.Equal("Sección creada con éxito.", r.GetProperty("mensaje").GetString());
            // Names come from Sitio.Unico, so exactly one link in the index carries this text.
            int idS = Id(await admin.Texto("/Seccion"), "/Seccion/Details/", seccion);
            r = await admin.Json($"/Seccion/CreateCategoria/{idS}", new() { ["idCategoria"] = "0", ["nombreCategoria"] = categoria });
            Assert.Equal("Categoria creada con éxito.", r.GetProperty("mensaje").GetString());
            // The category id is read from its ElementoIndex link on the section's Details page.
            return (idS, Id(await admin.Texto($"/Seccion/Details/{idS}"), "/Seccion/ElementoIndex?idCategoria=", categoria));
        }

        // Creates (id 0) or edits an element through the ElementoCreate form; returns its id.
        static async Task<int> GuardaElemento(Sitio admin, int idCategoria, string nombre, int id = 0, byte[] imagen = null)
        {
            var archivos = new Dictionary<string, (string, byte[])>();
            // The file field is sent only when bytes are given. An edit without an image posts no
            // file, and ElementoConImagenSeCreaYSeEdita expects the stored image to stay.
            if (imagen != null) archivos["ImagenElemento"] = ("foto.jpg", imagen);
            var r = await admin.PostArchivos("/Seccion/ElementoCreate", new() { ["ID"] = id.ToString(), ["ID_SeccionCategoria"] = idCategoria.ToString(),
                ["ID_Usuario"] = "1", ["Nombre"] = nombre, ["Telefono"] = "221234567", ["Comuna"] = "Ñuñoa" }, archivos);
            // Redirects are followed, so the id is read from the page the post ends on.
            return Id(await Sitio.Leer(r), "/Seccion/ElementoDetails/", nombre);
        }

        /// <summary>
        /// Finds href="{enlace}{digits}"&gt;{nombre}&lt; in decoded HTML. For example,
        /// /Seccion/Details/42"&gt;Sección 1a2b3c4d&lt; gives 42. With no match the group is "" and
        /// int.Parse throws, failing the test at this point.
        /// </summary>
        static int Id(string html, string enlace, string nombre) =>
            int.Parse(Regex.Match(html, Regex.Escape(enlace) + "(\\d+)\">" + Regex.Escape(nombre) + "<").Groups[1].Value);

        static Task<string> Evalua(Sitio sitio, int idElemento, int nota) =>
            sitio.TextoPost("/Seccion/CreateDetails", new() { ["idElemento"] = idElemento.ToString(), ["comentario"] = "Buen servicio", ["evaluacion"] = nota.ToString() });

        // The ElementoIndex row of an element.
        static string Fila(string html, int id)
        {
            // The closing quote keeps id 4 from matching the link of element 41. If the element is
            // absent, IndexOf gives -1 and Substring throws.
            string resto = html.Substring(html.IndexOf($"/Seccion/ElementoDetails/{id}\""));
            // Non-breaking spaces become plain ones so assertions can use ordinary spaces.
            return resto.Substring(0, resto.IndexOf("</tr>")).Replace('\u00A0', ' ');
        }

        /// <summary>
        /// Posts an empty form and returns the JSON "mensaje".
        /// </summary>
        static async Task<string> Mensaje(Sitio sitio, string ruta) => (await sitio.Json(ruta)).GetProperty("mensaje").GetString();

        [Fact]
        public async Task SeccionYCategoriaSeVenEnLaBarraYElEnlaceAbreSusElementos()
        {
            var admin = await Sitio.ComoAdmin();
            // The "<" in the section name tests HTML encoding.
            string seccion = Sitio.Unico("Sección <5 "), categoria = Sitio.Unico("Categoría ");
            var (_, idC) = await CreaCategoria(admin, seccion, categoria);
            await GuardaElemento(admin, idC, "Gasfíter Soto");
            // The raw page, not decoded by Leer, must show the encoded "&lt;5 ". The last 8
            // characters are the hex suffix added by Unico.
            Assert.Contains("&lt;5 " + seccion.Substring(seccion.Length - 8) + "</li>", await admin.Http.GetStringAsync("/"));

            string inicio = await admin.Texto("/");
            Assert.Contains($"<li class='nav-header'>{seccion}</li>", inicio);
            // The menu link carries _IDCategoria as upper-case hex, not the numeric id. The
            // lookahead ties it to this category's anchor text. Without a match Value is "", hence
            // NotEmpty.
            string enlace = Regex.Match(inicio, "/Seccion/ElementoIndex\\?_IDCategoria=[0-9A-F]+(?='>" + Regex.Escape(categoria) + ")").Value;
            Assert.NotEmpty(enlace);

            string elementos = await admin.Texto(enlace);
            Assert.Contains($"<h2>{categoria}</h2>", elementos);
            // The page reached through the hex link must belong to the same numeric category idC.
            Assert.Contains($"/Seccion/ElementoCreate?idCategoria={idC}&id=0", elementos);
            Assert.Contains("Gasfíter Soto", elementos);
        }

        [Fact]
        public async Task UnVecinoQueNoEsAdminEsEnviadoAlLogin()
        {
            var admin = await Sitio.ComoAdmin();
            string seccion = Sitio.Unico("Sección "), categoria = Sitio.Unico("Categoría ");
            var (idS, idC) = await CreaCategoria(admin, seccion, categoria);
            string correo = Sitio.Unico("vecino") + "@portalvecino.example";
            await admin.CreaUsuario(correo, "Clave.2026");
            var vecino = new Sitio();
            await vecino.Login(correo, "Clave.2026");
            // The cookie proves the neighbour is logged in, so the redirects below come from
            // missing rights and not from a lost session.
            Assert.True(vecino.TieneCookie("idUsuario"));

            // Without following the redirect: the response ends at Response.Redirect, the view is not rendered.
            var http = new HttpClient(new HttpClientHandler { CookieContainer = vecino.Cookies, AllowAutoRedirect = false }) { BaseAddress = new(Sitio.Url) };
            foreach (string ruta in new[] { "/Seccion", $"/Seccion/Details/{idS}" })
            {
                var r = await http.GetAsync(ruta);
                // Found is 302.
                Assert.Equal(HttpStatusCode.Found, r.StatusCode);
                Assert.Equal("/Login", r.Headers.Location.OriginalString);
                string cuerpo = await Sitio.Leer(r);
                Assert.DoesNotContain(seccion, cuerpo);
                // Both users' addresses share this domain, so no user address may appear in the
                // body.
                Assert.DoesNotContain("portalvecino", cuerpo);
            }

            // An Admin cookie set by hand to the admin's marker gives no rights either, and the admin's posts change nothing.
            vecino.Cookies.Add(new System.Uri(Sitio.Url), new Cookie("Admin", "S"));
            // The same fields go to every route. Create and CreateCategoria would add a second
            // section or category with the same name if they ran.
            var campos = new Dictionary<string, string> { ["nombreSeccion"] = seccion, ["idCategoria"] = "0", ["nombreCategoria"] = categoria };
            foreach (string ruta in new[] { "/Seccion", "/Seccion/Create/0", $"/Seccion/CreateCategoria/{idS}", $"/Seccion/EliminaCategoria/{idC}", $"/Seccion/Elimina/{idS}" })
            {
                var r = ruta == "/Seccion" ? await http.GetAsync(ruta) : await http.PostAsync(ruta, new FormUrlEncodedContent(campos));
                // The null-conditional turns a missing redirect into a failed assertion rather
                // than a NullReferenceException.
                Assert.Equal("/Login", r.Headers.Location?.OriginalString);
            }
            // Exactly one link means no duplicate section was created and Elimina removed nothing.
            Assert.Single(Regex.Matches(await admin.Texto("/Seccion"), Regex.Escape(seccion) + "</a>"));
            Assert.Single(Regex.Matches(await admin.Texto($"/Seccion/Details/{idS}"), Regex.Escape(categoria) + "</a>"));
        }

        [Fact]
        public async Task ElementoConImagenSeCreaYSeEdita()
        {
            var admin = await Sitio.ComoAdmin();
            var (_, idC) = await CreaCategoria(admin, Sitio.Unico("Sección "), Sitio.Unico("Categoría "));
            Assert.Contains("Nuevo elemento", await admin.Texto($"/Seccion/ElementoCreate?idCategoria={idC}&id=0"));
            // These bytes are not a real JPEG; the site must store and return them unchanged. For
            // example, i = 37 gives 259, stored as byte 3.
            byte[] imagen = Enumerable.Range(0, 5000).Select(i => (byte)(i * 7)).ToArray();
            string nombre = Sitio.Unico("Electricista ");
            int id = await GuardaElemento(admin, idC, nombre, imagen: imagen);
            Assert.Equal(imagen, await admin.Http.GetByteArrayAsync($"/Seccion/ImagenElemento/{id}"));

            string edicion = await admin.Texto($"/Seccion/ElementoCreate?idCategoria={idC}&id={id}");
            Assert.Contains("Editar elemento", edicion);
            Assert.Contains($"value=\"{nombre}\"", edicion);
            string nuevo = nombre + " e Hijos";
            // Saving with an existing id must edit that element and not create a new one.
            Assert.Equal(id, await GuardaElemento(admin, idC, nuevo, id));
            Assert.Contains($"<h2>{nuevo}</h2>", await admin.Texto($"/Seccion/ElementoDetails/{id}"));
            // The edit posted no file, yet the image stays the same.
            Assert.Equal(imagen, await admin.Http.GetByteArrayAsync($"/Seccion/ImagenElemento/{id}"));
        }

        [Fact]
        public async Task EvaluacionesDanCantidadPromedioYColorDeLaNota()
        {
            var admin = await Sitio.ComoAdmin();
            var (_, idC) = await CreaCategoria(admin, Sitio.Unico("Sección "), Sitio.Unico("Categoría "));
            // Three elements are rated so that each falls in a different badge class.
            int medio = await GuardaElemento(admin, idC, "Medio"), bueno = await GuardaElemento(admin, idC, "Bueno"), malo = await GuardaElemento(admin, idC, "Malo");
            Assert.Contains("Sin evaluaciones", Fila(await admin.Texto($"/Seccion/ElementoIndex?idCategoria={idC}"), medio));

            Assert.Contains("Registro grabado con éxito.", await Evalua(admin, medio, 9));
            await Evalua(admin, medio, 6);
            await Evalua(admin, bueno, 9);
            await Evalua(admin, malo, 5);
            string detalle = await admin.Texto($"/Seccion/ElementoDetails/{medio}");
            // Ratings 9 and 6 give a count of 2 and an average of (9 + 6) / 2 = 7.5, shown with a
            // dot.
            Assert.Contains("Evaluaciones: 2 | Promedio: 7.5", detalle);
            Assert.Contains("nota 9. Buen servicio", detalle);

            string lista = await admin.Texto($"/Seccion/ElementoIndex?idCategoria={idC}");
            Assert.Contains("badge-warning'>nota 7.5", Fila(lista, medio));
            Assert.Contains("badge-success'>nota 9", Fila(lista, bueno));
            Assert.Contains("badge-important'>nota 5", Fila(lista, malo));
        }

        [Fact]
        public async Task EliminarSeRechazaMientrasHayHijos()
        {
            var admin = await Sitio.ComoAdmin();
            string seccion = Sitio.Unico("Sección ");
            var (idS, idC) = await CreaCategoria(admin, seccion, Sitio.Unico("Categoría "));
            int idE = await GuardaElemento(admin, idC, "Cerrajero");
            // The rated element sits in another category, so idC keeps exactly one element and the
            // counts below are 1.
            var (_, otraC) = await CreaCategoria(admin, Sitio.Unico("Sección "), Sitio.Unico("Categoría "));
            int evaluado = await GuardaElemento(admin, otraC, "Evaluado");
            await Evalua(admin, evaluado, 7);

            Assert.Equal($"Imposible eliminar: Existen 1 categorías dentro de la sección {seccion}", await Mensaje(admin, $"/Seccion/Elimina/{idS}"));
            Assert.Equal("Imposible eliminar categoría: existen 1 elementos asociados.", await Mensaje(admin, $"/Seccion/EliminaCategoria/{idC}"));
            Assert.Equal("Imposible eliminar elemento: existen 1 experiencias ingresadas por vecinos.", await Mensaje(admin, $"/Seccion/EliminaElemento/{evaluado}"));

            // Deletion only works child first: element, then category, then section.
            Assert.Equal("Elemento eliminado con éxito.", await Mensaje(admin, $"/Seccion/EliminaElemento/{idE}"));
            Assert.Equal("Categoría eliminada con éxito.", await Mensaje(admin, $"/Seccion/EliminaCategoria/{idC}"));
            Assert.Equal("Sección eliminada con éxito.", await Mensaje(admin, $"/Seccion/Elimina/{idS}"));
            Assert.DoesNotContain(seccion, await admin.Texto("/Seccion"));
        }
    }
}

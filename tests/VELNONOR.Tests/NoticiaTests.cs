using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace VELNONOR.Tests
{
    public class NoticiaTests
    {
        static readonly byte[] Png = { 0x89, 0x50, 0x4E, 0x47, 1, 2, 3, 4 };

        // Opens the form (new: Create/0?tipoNoticia=..., edit: Create/<id>) and posts it; returns the id shown in the list it lands on.
        static async Task<string> Publicar(Sitio s, string titulo, string tipo = "V", string id = "0", Dictionary<string, (string, byte[])> archivos = null)
        {
            // The form carries the Seguridad value chosen from tipoNoticia, and posting it back
            // files the news under that type.
            string form = await s.Texto($"/Noticia/Create/{id}?tipoNoticia={tipo}");
            string seguridad = Regex.Match(form, "name=\"Seguridad\" value=\"(.*?)\"").Groups[1].Value;
            var r = await s.PostArchivos("/Noticia/Create", new() { ["ID"] = id, ["Seguridad"] = seguridad, ["Titulo"] = titulo, ["Cuerpo"] = "Cuerpo " + titulo }, archivos ?? new());
            // The title goes into the pattern unescaped; the result is "" when no list link
            // carries it.
            return Regex.Match(await Sitio.Leer(r), "/Noticia/Details/(\\d+)\">" + titulo + "<").Groups[1].Value;
        }

        static async Task<string> NuevoUsuario(Sitio admin, string notifica = null)
        {
            string correo = Sitio.Unico("vecino") + "@noticia.example";
            await admin.CreaUsuario(correo, "Clave.1", notifica);
            return correo;
        }

        /// <summary>
        /// Returns the id of the attachment link whose text is the file name, or "" when there is
        /// none.
        /// </summary>
        static string Adjunto(string detalle, string nombre) => Regex.Match(detalle, "/Noticia/Imagen/(\\d+)\">" + nombre + "<").Groups[1].Value;

        [Fact]
        public async Task PublicarConAdjuntosMuestraLaImagenYLaDescarga()
        {
            var admin = await Sitio.ComoAdmin();
            string titulo = Sitio.Unico("Con fotos ");
            string id = await Publicar(admin, titulo, archivos: new() { ["File1"] = ("foto.png", Png), ["File2"] = ("acta.txt", Encoding.UTF8.GetBytes("acta")) });
            Assert.NotEqual("", id);
            Assert.Contains(titulo, await admin.Texto("/"));
            string detalle = await admin.Texto("/Noticia/Details/" + id);
            string foto = Adjunto(detalle, "foto.png");
            // Only the image attachment is shown inline through ImagenFoto; the text file is
            // offered just as a download.
            Assert.Contains($"<img src='/Noticia/ImagenFoto/{foto}' />", detalle);
            string acta = Adjunto(detalle, "acta.txt");
            Assert.NotEqual("", acta);
            Assert.DoesNotContain($"ImagenFoto/{acta}'", detalle);
            // The download must return the uploaded bytes unchanged.
            Assert.Equal(Png, await admin.Http.GetByteArrayAsync("/Noticia/Imagen/" + foto));
        }

        [Fact]
        public async Task LaListaOrdenaPorCadaCriterioYPaginaDeADiez()
        {
            var admin = await Sitio.ComoAdmin();
            string p = Sitio.Unico("Orden ");
            string x = await Publicar(admin, p + "X", "S");
            // With X, Y and Z this makes twelve news of type S, more than one page of ten, so
            // paging is exercised.
            for (int i = 0; i < 9; i++) await Publicar(admin, p + "R" + i, "S");
            string y = await Publicar(admin, p + "Y", "S"), z = await Publicar(admin, p + "Z", "S");
            // Only Y gets a comment and a like, and only Z gets a dislike and two visits; X is the
            // oldest and Z the newest.
            await admin.Post("/Noticia/AddComentario/" + y, new() { ["comentario"] = "bien" });
            await admin.Json("/Noticia/AddVotoPos/" + y);
            await admin.Json("/Noticia/AddVotoNeg/" + z);
            await admin.Texto("/Noticia/Details/" + z);
            await admin.Texto("/Noticia/Details/" + z);
            // Each pair "AB" requires A to be listed before B under that sort key; for MN, Z comes
            // before Y and Y before X.
            var esperado = new Dictionary<string, string> { ["MN"] = "ZY YX", ["MA"] = "XY YZ", ["MC"] = "YX YZ", ["MV"] = "ZX ZY", ["MG"] = "YX YZ", ["MNG"] = "ZX ZY" };
            string indice = await admin.Texto("/Noticia?tipoNoticia=S");
            foreach (var orden in esperado)
            {
                string ruta = Regex.Match(indice, "href=\"([^\"]*sortOrder=" + orden.Key + ")\"").Groups[1].Value;
                var titulos = new List<string>();
                // Follows "Siguiente" links until a page has none for the next page number.
                for (int pagina = 1; ruta != ""; pagina++)
                {
                    string html = await admin.Texto(ruta);
                    var enPagina = Regex.Matches(html, "/Noticia/Details/\\d+\">([^<]*)<").Select(m => m.Groups[1].Value).ToList();
                    // The first page must be full, since at least twelve matching news exist;
                    // later pages hold at most ten.
                    Assert.True(pagina == 1 ? enPagina.Count == 10 : enPagina.Count <= 10);
                    titulos.AddRange(enPagina);
                    ruta = Regex.Match(html, "href=\"([^\"]*tipoNoticia=S&sortOrder=" + orden.Key + "&page=" + (pagina + 1) + ")\">Siguiente").Groups[1].Value;
                }
                foreach (string par in orden.Value.Split(' '))
                    Assert.True(titulos.IndexOf(p + par[0]) >= 0 && titulos.IndexOf(p + par[0]) < titulos.IndexOf(p + par[1]), orden.Key + " " + par);
            }
        }

        [Fact]
        public async Task VisitaVotoYComentarioCuentanEnLasEstadisticas()
        {
            var admin = await Sitio.ComoAdmin();
            string id = await Publicar(admin, Sitio.Unico("Votada "));
            // The admin's first view gives one visit from one distinct visitor.
            Assert.Contains("Visitas: 1 (1 vecinos)", await admin.Texto("/Noticia/Details/" + id));
            // An empty mensaje means the vote counted; any second vote by the same user is
            // refused.
            Assert.Equal("", (await admin.Json("/Noticia/AddVotoPos/" + id)).GetProperty("mensaje").GetString());
            Assert.Equal("Usted ya ha realizado un voto. No puede votar nuevamente.", (await admin.Json("/Noticia/AddVotoNeg/" + id)).GetProperty("mensaje").GetString());
            var c = await admin.Json("/Noticia/AddComentario/" + id, new() { ["comentario"] = "Gracias, vecino ñandú" });
            Assert.Equal("Administrador", c.GetProperty("nombreUsuario").GetString());
            Assert.Equal("Gracias, vecino ñandú", c.GetProperty("comentario").GetString());
            // correoMD5 is the lowercase hex MD5 of the UTF-8 mail address.
            Assert.Equal(Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(Sitio.Admin))).ToLowerInvariant(), c.GetProperty("correoMD5").GetString());
            Assert.Contains("<b>Administrador</b> (", await admin.Texto("/Noticia/Details/" + id));
            var e = await admin.Json("/Noticia/GetEstadisticasNoticiaAjax/" + id);
            // Two views by one user, one like because the dislike was refused, 1 of 1 votes giving
            // 100, and one comment; all values come as strings.
            Assert.Equal("2 1 1 0 100 1", string.Join(" ", new[] { "visitas", "visitasDistintas", "meGusta", "noMeGusta", "porcMeGusta", "comentarios" }.Select(k => e.GetProperty(k).GetString())));
        }

        [Fact]
        public async Task SoloElAutorEditaYLaNoticiaEliminadaSaleDeLaLista()
        {
            var admin = await Sitio.ComoAdmin();
            var vecino = new Sitio();
            await vecino.Login(await NuevoUsuario(admin), "Clave.1");
            string titulo = Sitio.Unico("Editable ");
            string id = await Publicar(admin, titulo, archivos: new() { ["File1"] = ("a.txt", new byte[] { 1 }) });
            var r = await vecino.Http.GetAsync("/Noticia/Create/" + id);
            // A neighbour opening someone else's news for editing is sent to the list of its type
            // instead.
            Assert.Equal("/Noticia?tipoNoticia=V", r.RequestMessage.RequestUri.PathAndQuery);
            r = await vecino.Http.GetAsync("/Noticia/Create/0?tipoNoticia=S");
            // A neighbour cannot open the form for a new security news either.
            Assert.Equal("/Noticia?tipoNoticia=S", r.RequestMessage.RequestUri.PathAndQuery);
            // Editing keeps the id, and an edit without files leaves the earlier attachment in
            // place.
            Assert.Equal(id, await Publicar(admin, titulo + " sin adjuntos", id: id));
            Assert.Equal(id, await Publicar(admin, titulo + " editada", id: id, archivos: new() { ["File2"] = ("b.txt", new byte[] { 2 }) }));
            // a neighbour's post of the admin's news changes nothing, and he cannot publish security news
            await vecino.PostArchivos("/Noticia/Create", new() { ["ID"] = id, ["Seguridad"] = "N", ["Titulo"] = titulo + " ajena", ["Cuerpo"] = "Ajena" }, new());
            string seguridad = Sitio.Unico("Seguridad de vecino ");
            await vecino.PostArchivos("/Noticia/Create", new() { ["ID"] = "0", ["Seguridad"] = "S", ["Titulo"] = seguridad, ["Cuerpo"] = "Ajena" }, new());
            Assert.DoesNotContain(seguridad, await admin.Texto("/Noticia?tipoNoticia=S"));
            string detalle = await admin.Texto("/Noticia/Details/" + id);
            // The body is still the admin's last edit, so the neighbour's post changed nothing.
            Assert.Contains("Cuerpo " + titulo + " editada", detalle);
            Assert.Equal("Solo el autor de la noticia puede eliminar sus archivos adjuntos.",
                (await vecino.Json("/Noticia/EliminaArchivoAdjunto/" + Adjunto(detalle, "a.txt"))).GetProperty("mensaje").GetString());
            // Deleting a.txt leaves b.txt from the later edit, so edits add attachments rather
            // than replace them.
            var borrado = await admin.Json("/Noticia/EliminaArchivoAdjunto/" + Adjunto(detalle, "a.txt"));
            Assert.Equal("Archivo adjunto eliminado con éxito.", borrado.GetProperty("mensaje").GetString());
            detalle = await admin.Texto("/Noticia/Details/" + id);
            Assert.DoesNotContain("a.txt", detalle);
            Assert.Contains("b.txt", detalle);
            Assert.Equal("Solo el autor de la noticia o el administrador pueden eliminarla.", (await vecino.Json("/Noticia/Elimina/" + id)).GetProperty("mensaje").GetString());
            Assert.Contains(titulo + " editada", await vecino.Texto("/Noticia"));
            Assert.Equal("Noticia eliminada con éxito.", (await admin.Json("/Noticia/Elimina/" + id)).GetProperty("mensaje").GetString());
            Assert.DoesNotContain(titulo, await vecino.Texto("/Noticia"));
        }

        [Fact]
        public async Task PublicarAvisaPorCorreoSoloALosSuscritosDeEseTipo()
        {
            var admin = await Sitio.ComoAdmin();
            string vec = await NuevoUsuario(admin, "chkNotificaVec"), seg = await NuevoUsuario(admin, "chkNotificaSeg");
            var recibidos = new List<string>();
            // The receiver must be listening before publishing; disposing the socket at the end
            // stops its accept loop.
            using var smtp = await Smtp(recibidos);
            string titulo = Sitio.Unico("Aviso vecinos & <5 casas ");
            await Publicar(admin, titulo);
            // Receiver tasks add concurrently, hence the lock; the check relies on the mail being
            // sent before the publish response arrives.
            lock (recibidos) { Assert.Contains(vec, recibidos); Assert.DoesNotContain(seg, recibidos); }
            // the title goes into the mail's HTML as text
            lock (recibidos) { Assert.Contains(recibidos, r => r.Contains("\"" + titulo.Replace("&", "&amp;").Replace("<", "&lt;") + "\"")); recibidos.Clear(); }
            await Publicar(admin, Sitio.Unico("Aviso seguridad "), "S");
            lock (recibidos) { Assert.Contains(seg, recibidos); Assert.DoesNotContain(vec, recibidos); }
        }

        // A tiny SMTP receiver on port 25 (IPv4 and IPv6) collecting the RCPT TO addresses and the (base64) bodies, decoded.
        static async Task<Socket> Smtp(List<string> recibidos)
        {
            // Dual mode on IPv6Any also accepts IPv4 connections.
            var s = new Socket(AddressFamily.InterNetworkV6, SocketType.Stream, ProtocolType.Tcp) { DualMode = true };
            s.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            // Port 25 may still be held by an earlier run, so binding is retried every second;
            // after thirty retries the SocketException is thrown.
            for (int i = 0; ; i++)
                try { s.Bind(new IPEndPoint(IPAddress.IPv6Any, 25)); break; }
                catch (SocketException) when (i < 30) { await Task.Delay(1000); }
            s.Listen(10);
            _ = Task.Run(async () =>
            {
                while (true)
                {
                    Socket c;
                    // Accept fails once the socket is disposed, which ends the loop.
                    try { c = await s.AcceptAsync(); } catch { return; }
                    _ = Task.Run(async () =>
                    {
                        using var stream = new NetworkStream(c, true);
                        var lector = new StreamReader(stream);
                        var escritor = new StreamWriter(stream) { AutoFlush = true, NewLine = "\r\n" };
                        await escritor.WriteLineAsync("220 noticia");
                        string linea;
                        while ((linea = await lector.ReadLineAsync()) != null)
                        {
                            string l = linea.ToUpperInvariant();
                            // "RCPT TO:" is eight characters long; the match ignores case, but the
                            // stored address keeps its original case.
                            if (l.StartsWith("RCPT TO:")) lock (recibidos) recibidos.Add(linea.Substring(8).Trim(' ', '<', '>'));
                            if (l.StartsWith("DATA"))
                            {
                                await escritor.WriteLineAsync("354 fin con .");
                                var mensaje = new StringBuilder();
                                while ((linea = await lector.ReadLineAsync()) != null && linea != ".") mensaje.Append(linea).Append('\n');
                                string texto = mensaje.ToString();
                                // Expects everything after the header block's blank line to be one
                                // base64 part; line breaks are removed before decoding.
                                lock (recibidos) recibidos.Add(Encoding.UTF8.GetString(Convert.FromBase64String(texto.Substring(texto.IndexOf("\n\n") + 2).Replace("\n", ""))));
                            }
                            if (l.StartsWith("QUIT")) { await escritor.WriteLineAsync("221 adios"); break; }
                            // Every command except QUIT gets 250, including the end of DATA.
                            await escritor.WriteLineAsync("250 ok");
                        }
                    });
                }
            });
            return s;
        }
    }
}

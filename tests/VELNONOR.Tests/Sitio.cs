/*
 * Drives the running web site over HTTP for the integration tests, with one signed-in visitor per
 * instance. Every request goes through one HttpClient whose handler shares a cookie container, so
 * the session cookie set by Login is sent on that instance's later calls. Forms are posted
 * URL-encoded or as multipart. Replies are read as HTML text with entities decoded, or parsed as
 * JSON.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VELNONOR.Tests
{
    // A browser on the started site: cookies kept, redirects followed.
    public class Sitio
    {
        public const string Admin = "admin@portalvecino.example";
        public const string AdminPassword = "Vecino.2026";
        /// <summary>
        /// The site address comes from the VELNONOR_URL environment variable when it is set, and
        /// otherwise falls back to the local default; TieneCookie looks up cookies for this same
        /// address.
        /// </summary>
        public static readonly string Url = Environment.GetEnvironmentVariable("VELNONOR_URL") ?? "http://127.0.0.1:8080";

        public readonly CookieContainer Cookies = new CookieContainer();
        public readonly HttpClient Http;

        public Sitio()
        {
            // Giving the handler the shared container is what lets one instance keep its session
            // across calls; relative paths such as "/Login" resolve against BaseAddress.
            Http = new HttpClient(new HttpClientHandler { CookieContainer = Cookies }) { BaseAddress = new Uri(Url) };
        }

        /// <summary>
        /// Returns a new instance already signed in as the admin; the login response is not
        /// checked, so a refused login only shows up in later requests.
        /// </summary>
        public static async Task<Sitio> ComoAdmin()
        {
            var sitio = new Sitio();
            await sitio.Login(Admin, AdminPassword);
            return sitio;
        }

        // As the admin, fills /Usuario/Create/0 for a new user (notifica: a checkbox to tick); returns the page and the new user's id ("" if refused).
        public async Task<(string html, string id)> CreaUsuario(string correo, string password, string notifica = null)
        {
            // Every field but Correo, Password and Nombre is fixed. ID "0" with existeUsuario "N"
            // is the pair the tests post for a new user, and ID_Barrio "1" puts every created user
            // in the same neighbourhood.
            var campos = new Dictionary<string, string> { ["existeUsuario"] = "N", ["ID"] = "0", ["ID_Barrio"] = "1", ["Rut"] = "1-9",
                ["Nombre"] = "Vecino " + correo, ["Direccion"] = "Calle", ["Numero"] = "1", ["Telefono"] = "22", ["Celular"] = "99", ["Correo"] = correo, ["Password"] = password };
            // A ticked checkbox is posted with the value "on"; an unticked one is left out of the
            // form, as a browser does.
            if (notifica != null) campos[notifica] = "on";
            string html = await TextoPost("/Usuario/Create", campos);
            // The id is read from the first input named ID whose value is all digits in the
            // returned page; with no match, Groups[1].Value is the empty string.
            return (html, System.Text.RegularExpressions.Regex.Match(html, "name=\"ID\" value=\"(\\d+)\"").Groups[1].Value);
        }

        public Task<HttpResponseMessage> Login(string correo, string password) =>
            Post("/Login", new() { ["Correo"] = correo, ["Password"] = password });

        public Task<HttpResponseMessage> Post(string ruta, Dictionary<string, string> campos) =>
            Http.PostAsync(ruta, new FormUrlEncodedContent(campos));

        // A multipart form, as a browser posts a form with file fields: archivos maps a field to (file name, bytes).
        public Task<HttpResponseMessage> PostArchivos(string ruta, Dictionary<string, string> campos, Dictionary<string, (string, byte[])> archivos)
        {
            var form = new MultipartFormDataContent();
            foreach (var campo in campos) form.Add(new StringContent(campo.Value), campo.Key);
            foreach (var archivo in archivos) form.Add(new ByteArrayContent(archivo.Value.Item2), archivo.Key, archivo.Value.Item1);
            return Http.PostAsync(ruta, form);
        }

        // The page's text with its HTML entities decoded (Razor encodes accents and quotes).
        public static async Task<string> Leer(HttpResponseMessage respuesta) =>
            WebUtility.HtmlDecode(await respuesta.Content.ReadAsStringAsync());

        public async Task<string> Texto(string ruta) => await Leer(await Http.GetAsync(ruta));

        public async Task<string> TextoPost(string ruta, Dictionary<string, string> campos) => await Leer(await Post(ruta, campos));

        /// <summary>
        /// With no fields, an empty form is posted; the body must be JSON or Parse throws.
        /// </summary>
        public async Task<JsonElement> Json(string ruta, Dictionary<string, string> campos = null) =>
            JsonDocument.Parse(await (await Post(ruta, campos ?? new())).Content.ReadAsStringAsync()).RootElement;

        public bool TieneCookie(string nombre) => Cookies.GetCookies(new Uri(Url))[nombre] != null;

        /// <summary>
        /// Appends the first 8 hex digits of a new GUID, so "nuevo" becomes "nuevo" followed by
        /// eight hex characters, and names differ from one call to the next.
        /// </summary>
        public static string Unico(string prefijo) => prefijo + Guid.NewGuid().ToString("N").Substring(0, 8);
    }
}

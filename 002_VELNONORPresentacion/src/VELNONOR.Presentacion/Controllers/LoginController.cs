/*
 * Handles sign-in and sign-out by checking a submitted email and password against a stored user
 * record. On success, the user's id, neighborhood id and name, display name and admin flag are
 * each encrypted and written as separate cookies before redirecting to Home. On failure, the login
 * view is shown again with an error message. Signing out expires only the idUsuario cookie.
 */
using VELNONOR.Bussiness;
using VELNONOR.Data;
using System;
using System.Web;
using System.Web.Helpers;
using System.Web.Mvc;

namespace VELNONOR.Presentacion.Controllers
{
    public class LoginController : Controller
    {
        //
        // GET: /Login/

        public ActionResult Index()
        {
            return View();
        }
        [HttpPost]
        public ActionResult Index(Usuario usuario)
        {
            appUsuario oAppUsuario = new appUsuario();
            Usuario datosUsuario = new Usuario();

            // The user is looked up by email only; a null result falls through to the generic
            // denial message.
            datosUsuario = oAppUsuario.getUsuarioByCorreo(usuario.Correo);

            string mensaje = "Acceso denegado: usuario o contraseña incorrectos, reingrese la información.";

            if (datosUsuario != null)
            {
                //Carga la contraseña del formulario y la compara con la almacenada en el campo de la base de datos
                if (usuario.Password != null && Crypto.VerifyHashedPassword(datosUsuario.Password, usuario.Password) && datosUsuario.Inactivo != "S")
                {
                    // Each value is encrypted with the cookie's own name passed as the second
                    // argument.
                    HttpContext.Response.Cookies.Add(new HttpCookie("idUsuario", Seguridad.EncryptString(Convert.ToString(datosUsuario.ID), "idUsuario")));
                    HttpContext.Response.Cookies.Add(new HttpCookie("idBarrio", Seguridad.EncryptString(Convert.ToString(datosUsuario.ID_Barrio), "idBarrio")));
                    HttpContext.Response.Cookies.Add(new HttpCookie("nombreBarrio", Seguridad.EncryptString(datosUsuario.Barrio.Nombre, "nombreBarrio")));
                    HttpContext.Response.Cookies.Add(new HttpCookie("nombreUsuario", Seguridad.EncryptString(datosUsuario.Nombre, "nombreUsuario")));
                    HttpContext.Response.Cookies.Add(new HttpCookie("Admin", Seguridad.EncryptString(datosUsuario.Admin, "Admin")));
                    
                    return RedirectToAction("Index", "Home");
                }
                // This is reached after a failed check. A flag of "S" in any case shows the
                // deactivated message, even when the password was wrong.
                if (!String.IsNullOrEmpty(datosUsuario.Inactivo))
                {
                    if (datosUsuario.Inactivo.ToUpper() == "S")
                    {
                        mensaje = "Acceso denegado: El usuario ha sido desactivado por el administrador.";
                    }
                }
            }
            ViewBag.Error = mensaje;
            // Passing the submitted model back refills the form fields.
            return View(usuario);
        }

        public ActionResult CerrarSesion() {
            HttpCookie cookie=HttpContext.Request.Cookies["idUsuario"];
            if (cookie != null)
            {
                // A past expiry makes the browser drop the cookie; the other four cookies are left
                // untouched.
                cookie.Expires = DateTime.Now.AddDays(-1);
                HttpContext.Response.Cookies.Add(cookie);
            }
            return RedirectToAction("Index", "Login");
        }
    }
}

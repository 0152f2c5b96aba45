/*
 * Serves as the base for controllers that need the signed-in user. Before each request is handled,
 * Initialize rebuilds a Sesion object from encrypted cookies, so derived actions can read the user
 * id, barrio id and name, user name and admin flag from the protected field. When the idUsuario
 * cookie is absent it issues a redirect to /Login.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.Security;
using VELNONOR.Bussiness;
using VELNONOR.Data;

namespace VELNONOR.Presentacion.Controllers
{
    public class BaseController : Controller
    {
        protected Sesion sesion;
        protected override void Initialize(RequestContext rc)
        {
            sesion = new Sesion();
            string idUsuario = rc.HttpContext.Request.Cookies.AllKeys.Contains("idUsuario") ? Seguridad.DecryptString(rc.HttpContext.Request.Cookies["idUsuario"].Value, "idUsuario") : null;
            if (idUsuario == null)
            {
                rc.HttpContext.Response.Redirect("/Login");
            }
            else { 
                sesion.idUsuario = Convert.ToInt32(idUsuario);
                // Each cookie is decrypted with its own name as the second argument. The admin
                // flag is true only when the decrypted value is exactly "S".
                sesion.idBarrio = Convert.ToInt64(Seguridad.DecryptString(rc.HttpContext.Request.Cookies["idBarrio"].Value, "idBarrio"));
                sesion.nombreBarrio = Seguridad.DecryptString(rc.HttpContext.Request.Cookies["nombreBarrio"].Value, "nombreBarrio");
                sesion.nombreUsuario = Seguridad.DecryptString(rc.HttpContext.Request.Cookies["nombreUsuario"].Value, "nombreUsuario");
                sesion.esAdmin = (Seguridad.DecryptString(rc.HttpContext.Request.Cookies["Admin"].Value, "Admin") =="S" ? true : false);
            }
            base.Initialize(rc);
        }
    }
}

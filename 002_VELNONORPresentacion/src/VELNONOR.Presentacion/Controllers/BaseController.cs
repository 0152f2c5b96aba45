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
            if (!rc.HttpContext.Request.Cookies.AllKeys.Contains("idUsuario"))
            {
                rc.HttpContext.Response.Redirect("/Login");
            }
            else { 
                sesion.idUsuario = Convert.ToInt32(Seguridad.DecryptString(rc.HttpContext.Request.Cookies["idUsuario"].Value));
                sesion.idBarrio = Convert.ToInt64(Seguridad.DecryptString(rc.HttpContext.Request.Cookies["idBarrio"].Value));
                sesion.nombreBarrio = Seguridad.DecryptString(rc.HttpContext.Request.Cookies["nombreBarrio"].Value);
                sesion.nombreUsuario = Seguridad.DecryptString(rc.HttpContext.Request.Cookies["nombreUsuario"].Value);
                sesion.esAdmin = (rc.HttpContext.Request.Cookies["Admin"].Value =="S" ? true : false);
            }
            base.Initialize(rc);
        }
    }
}

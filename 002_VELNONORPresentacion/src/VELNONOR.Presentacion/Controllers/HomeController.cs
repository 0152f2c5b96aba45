/*
 * Fills the home view's bag with up to three entries from each of two appNoticia lists, both
 * fetched with the inherited sesion value.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using VELNONOR.Bussiness;
using VELNONOR.Data;

namespace VELNONOR.Presentacion.Controllers
{
    public class HomeController : BaseController
    {

        public ActionResult Index()
        {

            appNoticia appNoticia = new appNoticia();
            // Take is deferred, so each three-item cap is applied only when the view enumerates
            // it; shorter lists are shown whole.
            ViewBag.SeguridadModel = appNoticia.GetListSeguridad(sesion).Take(3);
            ViewBag.VecinosModel = appNoticia.GetListVecinos(sesion).Take(3);
            return View();
        }
    }
}

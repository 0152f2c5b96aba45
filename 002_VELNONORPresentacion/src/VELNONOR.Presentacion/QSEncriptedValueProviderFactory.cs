using System.Collections.Specialized;
using System.Globalization;
using System.Web.Mvc;
using VELNONOR.Bussiness;

namespace VELNONOR.Presentacion
{
    /// <summary>
    /// Ofrece los valores encriptados de la query string (clave con prefijo '_') desencriptados, bajo la clave sin el prefijo
    /// </summary>
    public class QSEncriptedValueProviderFactory : ValueProviderFactory
    {
        public override IValueProvider GetValueProvider(ControllerContext controllerContext)
        {
            NameValueCollection queryString = controllerContext.HttpContext.Request.QueryString;
            NameValueCollection valores = new NameValueCollection();
            foreach (string clave in queryString.AllKeys)
            {
                if (clave != null && clave.StartsWith("_"))
                {
                    valores.Add(clave.Substring(1), Seguridad.DecryptString(queryString[clave], clave.Substring(1)));
                }
            }
            return new NameValueCollectionValueProvider(valores, CultureInfo.InvariantCulture);
        }
    }
}

/*
 * Provides extension methods that views call to get ready-made HTML fragments. Two of them query
 * appSeccion directly: one builds a sidebar of a barrio's sections and their categories, and
 * another shows an element's average evaluation and vote count. The others build a Bootstrap
 * carousel from a news item's image files and an optional inline color style. Section and category
 * names are HTML-encoded, and category ids go into links encrypted with Seguridad.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using VELNONOR.Bussiness;
using VELNONOR.Data;

public static class FuncionesHtmlHelper
{
    /// <summary>
    /// Returns " style='color:...'" with a leading space, so it can be inserted inside a tag, only
    /// when inactivo is "S" in any case. Null, empty or other values give an empty string.
    /// </summary>
    public static HtmlString EstiloColorLetra(this HtmlHelper htmlHelper, string color, string inactivo)
    {
        string sRet = "";

        if (!String.IsNullOrEmpty(inactivo))
        {
            if (inactivo.ToUpper()=="S")
                sRet = " style='color:" + color + "'";
        }
        return new HtmlString(sRet);
    }

    public static HtmlString TraeSecciones(this HtmlHelper htmlHelper, int idBarrio)
    {
        string sRet = "";

        appSeccion appSeccion = new appSeccion();

        List<Seccion> lSecciones = new List<Seccion>();
        lSecciones = appSeccion.getList(idBarrio).ToList();

        List<Seccion_Categoria> lSeccionCategoria = new List<Seccion_Categoria>();

        // Each section gets its own well and list even when it has no categories, and each
        // category link shows the number of its Elemento entries as a badge.
        foreach (Seccion seccion in lSecciones)
        {
            sRet += "<div class='well sidebar-nav'>";
            sRet += "<ul class='nav nav-list'>";

            sRet += "<li class='nav-header'>" + HttpUtility.HtmlEncode(seccion.Nombre) + "</li>";

            lSeccionCategoria = appSeccion.getListCategoria(idBarrio, seccion.ID).ToList();
            foreach (Seccion_Categoria seccionCategoria in lSeccionCategoria)
            {
                sRet += "<li><a href='/Seccion/ElementoIndex?_IDCategoria=" + Seguridad.EncryptString(seccionCategoria.ID, "IDCategoria") + "'>" + HttpUtility.HtmlEncode(seccionCategoria.Nombre) + "&nbsp;<span class='badge'>" + seccionCategoria.Elemento.Count() + "</span></a></li>";
            }

            sRet += "</ul>";
            sRet += "</div>";
        }

        // sRet is empty only when the barrio has no sections, so the placeholder appears in that
        // case alone.
        if (sRet.Trim() == "")
        {
            sRet += "<div class='well sidebar-nav'>";
            sRet += "<ul class='nav nav-list'>";
            sRet += "<li class='nav-header'>No existen secciones configuradas</li>";
            sRet += "<li><a href='#'>&nbsp;</a></li>";
            sRet += "</ul>";
            sRet += "</div>";
        }


        return new HtmlString(sRet);
    }

    public static HtmlString TraeImagenesNoticia(this HtmlHelper htmlHelper,IEnumerable<Noticia_Archivo> noticiaArchivo)
    {
        String sRet = "";

        String sHeaders = "<div id='myCarousel' class='carousel slide'>" +
                            "<ol class='carousel-indicators'>";

        String sContenedor = "<div class='carousel-inner'>";

        // i stays one more than the number of images added so far. It marks the first slide as
        // active, gives zero-based data-slide-to values, and shows at the end whether any image
        // was found.
        int i = 1;

        foreach (Noticia_Archivo noticia_archivo in noticiaArchivo)
        {
            string s = "";

            s = noticia_archivo.Nombre;
            if (s != "" && s != null)
            {
                // Takes the text after the last dot, lowercased, so "foto.JPG" gives "jpg". A name
                // with no dot is taken whole, since LastIndexOf returns -1.
                string extension = s.Substring(s.LastIndexOf('.') + 1).ToLower();

                if (extension == "jpg" || extension == "png" || extension == "gif" || extension == "bmp" || extension == "jpeg")
                {
                    if (i == 1)
                    {
                        sHeaders += "<li data-target='#myCarousel' data-slide-to='" + (i - 1) + "' class='active'></li>";
                        sContenedor += "<div class='active item'><img src='/Noticia/ImagenFoto/" + noticia_archivo.ID + "' /></div>";
                    }
                    else
                    {
                        sHeaders += "<li data-target='#myCarousel' data-slide-to='" + (i - 1) + "'></li>";
                        sContenedor += "<div class='item'><img src='/Noticia/ImagenFoto/" + noticia_archivo.ID + "' /></div>";
                    }

                    i++;
                }
            }
        }

        sHeaders += "</ol>";
        sContenedor += "</div>";

        sRet = "";
        // When there are no image files, the carousel markup is discarded and an empty string is
        // returned.
        if (i > 1)
        {
            sRet = sHeaders + sContenedor + "</div>";
        }
        return new HtmlString(sRet);
    }

    public static HtmlString TraeEvaluacionElemento(this HtmlHelper htmlHelper, decimal idBarrio, decimal idElemento)
    {
        string sRet = "";

        appSeccion appSeccion = new appSeccion();
        int cnt = appSeccion.getListElementoDetalle(idBarrio, idElemento).Count();
        // The element's detail list is fetched twice: once for the count and once for the average
        // of Evaluacion.
        decimal? promedio = appSeccion.getListElementoDetalle(idBarrio, idElemento).Average(p => p.Evaluacion);
        if (cnt > 0)
        {
            // Averages above 8 get the success badge, above 5 up to 8 the warning badge, and 5 or
            // less the important badge. For example, 8 gets warning and 5 gets important.
            if (promedio > 8)
            {
                sRet = "<span class='badge badge-success'>nota&nbsp;" + promedio.ToString() + "</span>";
            }
            else
            {
                if (promedio > 5)
                {
                    sRet = "<span class='badge badge-warning'>nota&nbsp;" + promedio.ToString() + "</span>";
                }
                else
                {
                    sRet = "<span class='badge badge-important'>nota&nbsp;" + promedio.ToString() + "</span>";
                }
            }
                    sRet += "&nbsp;&nbsp;<span class='badge badge-info'>" + cnt.ToString() + " votos</span>";
        }
        else
        {
            sRet = "Sin evaluaciones";
        }

        return new HtmlString(sRet);
    }
}

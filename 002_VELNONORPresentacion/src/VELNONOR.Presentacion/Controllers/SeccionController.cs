/*
 * Serves the pages and AJAX calls for sections, their categories, the elements inside categories
 * and the neighbours' reviews of those elements, all limited to the barrio stored in the session.
 * Each action creates a new appSeccion, hands it the session's barrio and user, and leaves reads
 * and writes to it. Page actions return views. The create and delete POSTs return a RetornoAjax
 * serialized as JSON, holding a Spanish message in mensaje and a short result in valor. A section,
 * category or element is deleted only when nothing sits beneath it: no categories, no elements and
 * no reviews respectively. Element pictures are stored as raw bytes by the element save POST and
 * streamed back by ImagenElemento.
 */
using VELNONOR.Bussiness;
using VELNONOR.Data;
using System;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace VELNONOR.Presentacion.Controllers
{
    /// <summary>
    /// Every action reads sesion, inherited from BaseController, for the barrio id, the user id and
    /// the admin flag.
    /// </summary>
    public class SeccionController : BaseController
    {
        /// <summary>
        /// Lists the sections of the session's barrio. Non-admin users are redirected to /Login
        /// through the response object.
        /// </summary>
        public ActionResult Index()
        {
            if (!sesion.esAdmin) HttpContext.Response.Redirect("/Login");
            appSeccion appSec = new appSeccion();
            var lst = appSec.getList(sesion.idBarrio);
            return View(lst);
        }

        /// <summary>
        /// Shows one section and puts its categories, filtered by both the barrio and the section
        /// id, into ViewBag.SeccionCategoria.
        /// </summary>
        public ActionResult Details(int id)
        {
            if (!sesion.esAdmin) HttpContext.Response.Redirect("/Login");
            appSeccion appSec = new appSeccion();
            Seccion pSeccion = new Seccion();

            pSeccion = appSec.getSeccionById(id);

            ViewBag.SeccionCategoria = appSec.getListCategoria(sesion.idBarrio, id);
            return View(pSeccion);
        }

        /// <summary>
        /// Builds a category under section id, stamped with the current user and server time and
        /// with Eliminada set to "N". idCategoria comes from the client and is copied into ID as it
        /// is. The JSON echoes nombreCategoria in valor whether AddCategoria succeeded or not, so
        /// the page can show the name next to the message.
        /// </summary>
        [HttpPost]
        public ActionResult CreateCategoria(int id, int idCategoria, string nombreCategoria)
        {
            if (!sesion.esAdmin) return Redirect("/Login");
            appSeccion appSec = new appSeccion();
            Seccion_Categoria pSeccion_Categoria = new Seccion_Categoria();
            
            pSeccion_Categoria.ID = idCategoria;
            pSeccion_Categoria.ID_Seccion = id;
            pSeccion_Categoria.ID_Usuario = sesion.idUsuario;
            pSeccion_Categoria.Nombre = nombreCategoria;
            pSeccion_Categoria.Eliminada = "N";
            pSeccion_Categoria.Fecha = DateTime.Now;


            string sMensaje;
            if (appSec.AddCategoria(pSeccion_Categoria))
            {
                sMensaje = "Categoria creada con éxito.";
            }
            else
            {
                sMensaje = "Ha ocurrido un error interno en la aplicación, no se ha podido crear la categoría.";
            }

            RetornoAjax retAjax = new RetornoAjax() { mensaje = sMensaje, valor = nombreCategoria };
            return Json(retAjax);
        }

        /// <summary>
        /// Follows the same flow as CreateCategoria for a section. The section's barrio comes from
        /// the session, not from the posted values.
        /// </summary>
        [HttpPost]
        public ActionResult Create(int id, string nombreSeccion)
        {
            if (!sesion.esAdmin) return Redirect("/Login");
            appSeccion appSec = new appSeccion();
            Seccion pSeccion = new Seccion();

            pSeccion.ID = id;
            pSeccion.ID_Barrio = sesion.idBarrio;
            pSeccion.ID_Usuario = sesion.idUsuario;
            pSeccion.Nombre = nombreSeccion;
            pSeccion.Eliminada = "N";
            pSeccion.Fecha = DateTime.Now;


            string sMensaje;
            if (appSec.Add(pSeccion))
            {
                sMensaje = "Sección creada con éxito.";
            }
            else
            {
                sMensaje = "Ha ocurrido un error interno en la aplicación, no se ha podido crear la sección.";
            }

            RetornoAjax retAjax = new RetornoAjax() { mensaje = sMensaje, valor = nombreSeccion };
            return Json(retAjax);
        }

        /// <summary>
        /// Records a neighbour's comment and numeric evaluacion for an element. Unlike the section
        /// and category actions, it has no admin check, and it passes the whole session to
        /// AddElementoDetalle along with the record.
        /// </summary>
        [HttpPost]
        public ActionResult CreateDetails(int idElemento, string comentario,int evaluacion)
        {
            appSeccion appSec = new appSeccion();
            Elemento_Detalle pElemento_Detalle = new Elemento_Detalle();

            pElemento_Detalle.ID_Elemento = idElemento;
            pElemento_Detalle.ID_Usuario = sesion.idUsuario;
            pElemento_Detalle.Detalle = comentario;
            pElemento_Detalle.Evaluacion = evaluacion;
            pElemento_Detalle.Titulo = "";
            // This server timestamp is the value ElementoDetails uses to sort reviews newest
            // first.
            pElemento_Detalle.Fecha = DateTime.Now;

            string sMensaje;
            if (appSec.AddElementoDetalle(sesion, pElemento_Detalle))
            {
                sMensaje = "Registro grabado con éxito.";
            }
            else
            {
                sMensaje = "Ha ocurrido un error interno en la aplicación, no se ha podido crear el detalle ingresado.";
            }

            RetornoAjax retAjax = new RetornoAjax() { mensaje = sMensaje, valor = "" };
            return Json(retAjax);
        }


        /// <summary>
        /// Deletes a section only if it exists, belongs to the session's barrio and has no
        /// categories. valor is "S" on success and "N" when the section is missing or blocked. For
        /// example, a section holding 3 categories returns "Imposible eliminar: Existen 3
        /// categorías dentro de la sección" plus the section name, with valor "N".
        /// </summary>
        [HttpPost]
        public ActionResult Elimina(int id)
        {
            if (!sesion.esAdmin) return Redirect("/Login");
            string lblMsj = "";
            string lblRetorno = "";
            appSeccion appSec = new appSeccion();
            Seccion pSeccion = new Seccion();

            pSeccion = appSec.getSeccionById(id);

            if (pSeccion != null && pSeccion.ID_Barrio == sesion.idBarrio)
            {
                // The category list is fetched twice: once for this test and once for the count in
                // the message.
                if (appSec.getListCategoria(sesion.idBarrio, id).Count() > 0)
                {
                    lblMsj = "Imposible eliminar: Existen " + appSec.getListCategoria(sesion.idBarrio, id).Count() + " categorías dentro de la sección " + pSeccion.Nombre;
                    lblRetorno = "N";
                }
                else
                {
                    // If delSeccion returns false, mensaje and valor keep their initial empty
                    // strings.
                    if (appSec.delSeccion(pSeccion))
                    {
                        lblMsj = "Sección eliminada con éxito.";
                        lblRetorno = "S";
                    }
                }
            }
            else
            {
                lblMsj = "Imposible eliminar: No existe registrada la sección.";
                lblRetorno = "N";
            }
            var retAjax = new RetornoAjax();
            // The try covers only the object initializer. If it throws, the default RetornoAjax
            // created on the line above is returned.
            try { retAjax = new RetornoAjax() { mensaje = lblMsj, valor = lblRetorno }; }
            catch(Exception e)
            { Console.WriteLine("{0} Exception caught.", e.Message); }
            return Json(retAjax);
        }

        /// <summary>
        /// Checks barrio ownership through the category's Seccion navigation property and refuses
        /// deletion while getListElemento finds elements under it. valor is always empty, so the
        /// client can only tell the outcome from mensaje. For example, with 2 elements the message
        /// reads "Imposible eliminar categoría: existen 2 elementos asociados."
        /// </summary>
        [HttpPost]
        public ActionResult EliminaCategoria(int id)
        {
            if (!sesion.esAdmin) return Redirect("/Login");
            string lblMsj = "";
            appSeccion appSec = new appSeccion();
            Seccion_Categoria pSeccion_Categoria = new Seccion_Categoria();

            pSeccion_Categoria = appSec.getSeccionCategoriaById(id);
            // The null test comes first so that && short-circuits before .Seccion is read on a
            // missing category.
            if (pSeccion_Categoria != null && pSeccion_Categoria.Seccion.ID_Barrio == sesion.idBarrio)
            {
                if (appSec.getListElemento(sesion.idBarrio, id).Count() > 0)
                {
                    lblMsj = "Imposible eliminar categoría: existen " + appSec.getListElemento(sesion.idBarrio, id).Count() + " elementos asociados.";
                }
                else
                {
                    if(appSec.delCategoria(pSeccion_Categoria))
                    {
                        lblMsj = "Categoría eliminada con éxito.";
                    }
                }
            }
            else
            {
                lblMsj = "No existe registrada la categoría.";
            }
            var retAjax = new RetornoAjax();
            try { retAjax = new RetornoAjax() { mensaje = lblMsj, valor = "" }; }
            catch (Exception e)
            { Console.WriteLine("{0} Exception caught.", e.Message); }
            return Json(retAjax);
        }

        /// <summary>
        /// Has no admin check. Barrio scoping comes from getElementoById receiving sesion.idBarrio,
        /// and a null result is reported as an unregistered element. Deletion is refused while any
        /// review exists for the element.
        /// </summary>
        [HttpPost]
        public ActionResult EliminaElemento(int id)
        {
            string lblMsj = "";
            appSeccion appSec = new appSeccion();
            Elemento pElemento = new Elemento();

            pElemento = appSec.getElementoById(sesion.idBarrio,id);
            if (pElemento != null)
            {
                if (appSec.getListElementoDetalle(sesion.idBarrio, id).Count() > 0)
                {
                    lblMsj = "Imposible eliminar elemento: existen " + appSec.getListElementoDetalle(sesion.idBarrio, id).Count() + " experiencias ingresadas por vecinos.";
                }
                else
                {
                    if (appSec.delElemento(pElemento))
                    {
                        lblMsj = "Elemento eliminado con éxito.";
                    }
                }
            }
            else
            {
                lblMsj = "No existe registrado el elemento.";
            }
            var retAjax = new RetornoAjax();
            try { retAjax = new RetornoAjax() { mensaje = lblMsj, valor = "" }; }
            catch (Exception e)
            { Console.WriteLine("{0} Exception caught.", e.Message); }
            return Json(retAjax);
        }

        /// <summary>
        /// Lists a category's elements and passes the category record and the barrio id to the view
        /// through ViewBag.
        /// </summary>
        public ActionResult ElementoIndex(int idCategoria)
        {
            appSeccion appSec = new appSeccion();
            Seccion_Categoria pSeccion_Categoria = new Seccion_Categoria();
            pSeccion_Categoria = appSec.getSeccionCategoriaById(idCategoria);
            var lst = appSec.getListElemento(sesion.idBarrio, idCategoria);
            ViewBag.categoria = pSeccion_Categoria;
            ViewBag.idBarrio = sesion.idBarrio;
            return View(lst);
        }


        /// <summary>
        /// Streams the stored picture bytes, labelled image/jpeg whatever the uploaded format was.
        /// If the element is not found in the barrio or has no image, it returns an empty stream
        /// with an empty download name.
        /// </summary>
        public FileResult ImagenElemento(int id)
        {
            appSeccion appSec = new appSeccion();
            Elemento pElemento = new Elemento();
            pElemento = appSec.getElementoById(sesion.idBarrio, id);

            var sNombre = "";
            var ms = new MemoryStream();
            if (pElemento != null && pElemento.Imagen != null)
            {
                ms = new MemoryStream(pElemento.Imagen);
                sNombre = pElemento.NombreImagen;
            }

            return File(ms, "image/jpeg", sNombre);
        }


        /// <summary>
        /// Serves the element form for both new and existing elements. The model is whatever
        /// getElementoById returns for id within the barrio. idCategoria and idUsuario go into
        /// ViewBag so the form can post them back.
        /// </summary>
        public ActionResult ElementoCreate(int idCategoria, int id)
        {
            Elemento pElemento = new Elemento();
            appSeccion appSec = new appSeccion();
            pElemento = appSec.getElementoById(sesion.idBarrio, id);

            ViewBag.idCategoria = idCategoria;
            ViewBag.idUsuario = sesion.idUsuario;
            return View(pElemento);
        }

        /// <summary>
        /// Saves an element in one step for both insert and update. It loads the stored record by
        /// the posted ID within the barrio. If none is found, it starts a new Elemento whose
        /// category and user come from the posted model. Nombre, Telefono and Comuna are then
        /// always overwritten, and AddElemento receives the result either way. An invalid model
        /// re-renders the form with the posted values.
        /// </summary>
        [HttpPost]
        public ActionResult ElementoCreate(Elemento elemento)
        {
            if (ModelState.IsValid)
            {
                appSeccion appSec = new appSeccion();
                Elemento ElementoDB = new Elemento();

                bool bEnAlta = false;
                // For example, a posted ID of 0 with no matching record takes the new-record
                // branch, and bEnAlta becomes true.
                ElementoDB = appSec.getElementoById(sesion.idBarrio, elemento.ID);
                if (ElementoDB == null)
                {
                    ElementoDB = new Elemento();
                    ElementoDB.ID_SeccionCategoria = elemento.ID_SeccionCategoria;
                    ElementoDB.ID_Usuario = elemento.ID_Usuario;
                    bEnAlta = true;
                }

                long len = 0;
                // The file input must be named ImagenElemento. If no file is posted, or the file
                // is empty, the stored image is left unchanged, so an edit without an upload keeps
                // the old picture.
                if (Request.Files["ImagenElemento"] != null)
                {
                    HttpPostedFileBase file = Request.Files["ImagenElemento"];
                    if (file != null)
                    {
                        if (file.ContentLength > 0)
                        {
                            len += file.ContentLength;
                            //Se genera un arreglo de bytes donde se guardara el archivo
                            byte[] data = new byte[file.ContentLength];
                            //Se lee el archivo y se guarda en el arreglo de bytes
                            int readBytes = file.InputStream.Read(data, 0, file.ContentLength);
                            // The client's file name is kept so that ImagenElemento can offer it
                            // as the download name.
                            ElementoDB.NombreImagen = file.FileName;
                            ElementoDB.Imagen = data;
                        }
                    }
                }
                // Fecha is set only on creation, so edits keep the original date.
                if (bEnAlta)
                {
                    ElementoDB.Fecha = DateTime.Now;
                }
                ElementoDB.Nombre = elemento.Nombre;
                ElementoDB.Telefono = elemento.Telefono;
                ElementoDB.Comuna = elemento.Comuna;

                appSec.AddElemento(sesion, ElementoDB);


                // The redirect uses the stored record's category. For an edit, that is the
                // category already saved in the database, not the posted value.
                return RedirectToAction("ElementoIndex", new { idCategoria = ElementoDB.ID_SeccionCategoria});
            }
            return View(elemento);
        }

        /// <summary>
        /// Returns 404 when the element is not found in the session's barrio. Otherwise it loads
        /// the element's category and fetches its reviews three times: a list sorted newest first,
        /// a count, and the average of Evaluacion. For example, evaluations of 4 and 5 give
        /// cantComentarios 2 and avgEvaluacion 4.5, because Average over int values yields a
        /// double.
        /// </summary>
        public ActionResult ElementoDetails(int id)
        {
            appSeccion appSec = new appSeccion();
            Elemento pElemento = new Elemento();
            Seccion_Categoria pSeccion_Categoria = new Seccion_Categoria();
            
            pElemento = appSec.getElementoById(sesion.idBarrio, id);
            if (pElemento == null) return HttpNotFound();
            pSeccion_Categoria = appSec.getSeccionCategoriaById(pElemento.ID_SeccionCategoria);

            ViewBag.idBarrio = sesion.idBarrio;
            ViewBag.categoria = pSeccion_Categoria;


            ViewBag.elementoDetalle = appSec.getListElementoDetalle(sesion.idBarrio, pElemento.ID).OrderByDescending(p => p.Fecha).ToList();

            ViewBag.cantComentarios = appSec.getListElementoDetalle(sesion.idBarrio, pElemento.ID).Count();

            ViewBag.avgEvaluacion = appSec.getListElementoDetalle(sesion.idBarrio, pElemento.ID).Average(p => p.Evaluacion);

            return View(pElemento);
        }
    }  //SeccionController
}

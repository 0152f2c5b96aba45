/*
 * Serves the neighborhood news pages: listing, detail view, voting, comments, attachments,
 * creation or editing, and removal of news items. Each action builds a fresh appNoticia and passes
 * the inherited sesion to it, so the current user's barrio and identity scope every query and
 * every new record. News come in two kinds, split by the Seguridad flag: "S" marks security news,
 * and any other value marks neighbor news. Several actions answer AJAX calls with small Json
 * objects whose mensaje field tells the client whether the operation succeeded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using VELNONOR.Data;
using VELNONOR.Bussiness;
using PagedList;
using System.Collections;
using System.IO;
using System.Security.Cryptography;

namespace VELNONOR.Presentacion.Controllers
{
    public class NoticiaController : BaseController
    {
        /// <summary>
        /// Data context used only to fill the barrio and user drop-down lists in the Create GET
        /// action; it is released in Dispose.
        /// </summary>
        private VELNONOREntities db = new VELNONOREntities();
        //
        // GET: /Noticia/
        #region main

        public ViewResult Index(string tipoNoticia, string sortOrder, string currentFilter, string searchString, int? page)
        {
            // tipoNoticia "S" lists security news, and any other value, including null, lists
            // neighbor news; the same value goes back to the view so paging links keep the kind.
            appNoticia an = new appNoticia();
            IEnumerable<Noticia> lNoticia;
            
            // Fixed page size; for example page 3 shows items 21 to 30 of the sorted list.
            int pageSize = 10;
            int pageNumber = (page ?? 1);

            ViewBag.tipoNoticia = tipoNoticia;

            ViewBag.CurrentSort = sortOrder;

            // Both branches apply identical sort codes to their own list. A null or unknown
            // sortOrder leaves the list in the order the business layer returned it.
            if (tipoNoticia != "S")
            {
                lNoticia = an.GetListVecinos(sesion);

                switch (sortOrder)
                {
                    case "MN":    //fecha noticia
                        lNoticia = lNoticia.OrderByDescending(p => p.Fecha);
                        break;
                    case "MA":
                        lNoticia = lNoticia.OrderBy(p => p.Fecha);
                        break;
                    case "MC":
                        // Counts are taken per item on the in-memory enumerable, so every item's
                        // comment, visit or vote collection is walked while sorting.
                        lNoticia = lNoticia.OrderByDescending(p => p.Noticia_Comentario.Count());
                        break;
                    case "MV":
                        lNoticia = lNoticia.OrderByDescending(p => p.Noticia_Visita.Count());
                        break;
                    case "MG":
                        // Votes are stored as 1 for a like and -1 for a dislike (see AddVotoPos
                        // and AddVotoNeg), so "MG" ranks by likes and "MNG" by dislikes.
                        lNoticia = lNoticia.OrderByDescending(p => p.Noticia_Voto.Count(f => f.Voto == 1));
                        break;
                    case "MNG":
                        lNoticia = lNoticia.OrderByDescending(p => p.Noticia_Voto.Count(f => f.Voto == -1));
                        break;
                }
            }
            else
            {
                lNoticia = an.GetListSeguridad(sesion);

                switch (sortOrder)
                {
                    case "MN":    //fecha noticia
                        lNoticia = lNoticia.OrderByDescending(p => p.Fecha);
                        break;
                    case "MA":
                        lNoticia = lNoticia.OrderBy(p => p.Fecha);
                        break;
                    case "MC":
                        lNoticia = lNoticia.OrderByDescending(p => p.Noticia_Comentario.Count());
                        break;
                    case "MV":
                        lNoticia = lNoticia.OrderByDescending(p => p.Noticia_Visita.Count());
                        break;
                    case "MG":
                        lNoticia = lNoticia.OrderByDescending(p => p.Noticia_Voto.Count(f => f.Voto == 1));
                        break;
                    case "MNG":
                        lNoticia = lNoticia.OrderByDescending(p => p.Noticia_Voto.Count(f => f.Voto == -1));
                        break;
                }
            }
            return View(lNoticia.ToPagedList(pageNumber, pageSize));
        }
        #endregion
        #region details
        public ViewResult Details(decimal id)
        {
            appNoticia an = new appNoticia();
            // The visit is stored before the counters are read, so the counts shown already
            // include this view. A row is added on every open, which is why a separate
            // distinct-visit count is also shown.
            Noticia_Visita nv = new Noticia_Visita();
            nv.ID_Barrio = sesion.idBarrio;
            nv.ID_Usuario = sesion.idUsuario;
            nv.ID_Noticia = id;
            nv.Fecha = DateTime.Now;
            an.AddNoticiaVisita(nv);

            ViewBag.Visitas = an.getVisitasNoticia(sesion, id);
            ViewBag.VotoPos = an.GetVotosNoticia(sesion, id, true);
            ViewBag.VotoNeg = an.GetVotosNoticia(sesion, id, false);
            ViewBag.Comentarios = an.GetCantComentarios(sesion, id);
            ViewBag.CantVisitasDistintas = an.GetCantVisitasDistintasNoticia(sesion, id);

            ViewBag.Noticia_Comentario = an.GetListNoticiaComentario(sesion, id).ToList();
            return View(an.GetNoticiaById(sesion, id));
        }

        [HttpPost]
        public ActionResult GetEstadisticasNoticiaAjax(int id)
        {
            appNoticia an = new appNoticia();

            RetornoEstadistica re = new RetornoEstadistica();


            try
            {
                // These first two vote reads feed only the percentage; the response object reads
                // the votes again.
                long meGusta = an.GetVotosNoticia(sesion, id, true);
                long noMeGusta = an.GetVotosNoticia(sesion, id, false);
                string porcMeGusta;

                // With no votes at all the division would fail, so the percentage is forced to
                // "0".
                if ((meGusta + noMeGusta) == 0)
                {
                    porcMeGusta = "0";
                }
                else
                {
                    // Integer division truncates: 2 likes and 1 dislike give 200 / 3 = 66, sent as
                    // "66".
                    porcMeGusta = Convert.ToString(meGusta * 100 / (meGusta + noMeGusta));
                }

                re = new RetornoEstadistica()
                {
                    idNoticia = Convert.ToString(id),
                    comentarios = Convert.ToString(an.GetCantComentarios(sesion, id)),
                    meGusta = Convert.ToString(an.GetVotosNoticia(sesion, id, true)),
                    noMeGusta = Convert.ToString(an.GetVotosNoticia(sesion, id, false)),
                    porcMeGusta = porcMeGusta,
                    visitas = Convert.ToString(an.getVisitasNoticia(sesion, id)),
                    visitasDistintas = Convert.ToString(an.GetCantVisitasDistintasNoticia(sesion, id))
                };
            }
            catch (Exception ex)
            {
                // On any failure the empty RetornoEstadistica created above is returned, so the
                // client receives an object with unset fields rather than an error status.
                Console.WriteLine("{0} Exception caught.", ex.Message);
            }

            return Json(re);
        }

        /// <summary>
        /// Sends an attachment's bytes as a generic download. When the id matches no attachment, an
        /// empty stream with an empty file name is returned.
        /// </summary>
        public FileResult Imagen(int id)
        {
            appNoticia an = new appNoticia();
            Noticia_Archivo na = new Noticia_Archivo();
            na = an.GetNoticiaArchivoById(sesion, id);
            string fName = "";
            MemoryStream ms = new MemoryStream();
            if (na != null)
            {
                ms = new MemoryStream(na.Adjunto);
                fName = na.Nombre;
            }
            return File(ms, "application/octet-stream", fName);
        }

        /// <summary>
        /// Same lookup as Imagen, but labeled image/jpeg so the browser can display it inline; the
        /// stored bytes are not checked to be a JPEG.
        /// </summary>
        public FileResult ImagenFoto(int id)
        {
            appNoticia an = new appNoticia();
            Noticia_Archivo na = new Noticia_Archivo();
            na = an.GetNoticiaArchivoById(sesion, id);
            string fName = "";
            MemoryStream ms = new MemoryStream();
            if (na != null)
            {
                ms = new MemoryStream(na.Adjunto);
                fName = na.Nombre;
            }
            return File(ms, "image/jpeg", fName);
        }

        #endregion


        [HttpPost]
        public ActionResult AddVotoPos(decimal id)
        {
            Noticia_Voto nv = new Noticia_Voto();

            appNoticia an = new appNoticia();
            string mje;
            // Each user may vote once per news item, whichever direction; an empty mensaje tells
            // the client the vote was stored.
            if (!an.GetVotoNoticiaByUser(sesion, id))
            {
                nv.ID_Barrio = sesion.idBarrio;
                nv.ID_Usuario = sesion.idUsuario;
                nv.ID_Noticia = id;
                // A like is stored as 1; Index and the statistics count on this value.
                nv.Voto = 1;
                an.AddVotoNoticia(nv);
                mje = "";
            }
            else
            {
                mje = "Usted ya ha realizado un voto. No puede votar nuevamente.";
            }

            RetornoAjax result = new RetornoAjax()
            {
                mensaje = mje
            };

            return Json(result);
        }

        [HttpPost]
        public ActionResult AddVotoNeg(decimal id)
        {
            Noticia_Voto nv = new Noticia_Voto();
            appNoticia an = new appNoticia();
            string mje;
            // Shares the one-vote rule with AddVotoPos, so a user who liked an item cannot later
            // dislike it.
            if (!an.GetVotoNoticiaByUser(sesion, id))
            {
                nv.ID_Barrio = sesion.idBarrio;
                nv.ID_Usuario = sesion.idUsuario;
                nv.ID_Noticia = id;
                // A dislike is stored as -1.
                nv.Voto = -1;
                an.AddVotoNoticia(nv);
                mje = "";
            }
            else
            {
                mje = "Usted ya ha realizado un voto. No puede votar nuevamente.";
            }

            RetornoAjax result = new RetornoAjax()
            {
                mensaje = mje
            };

            return Json(result);
        }

        [HttpPost]
        public ActionResult AddComentario(decimal id, string comentario)
        {
            appNoticia an = new appNoticia();
            Noticia_Comentario nc = new Noticia_Comentario();
            nc.ID_Barrio = sesion.idBarrio;
            nc.ID_Usuario = sesion.idUsuario;
            nc.ID_Noticia = id;
            // The comment arrives URL-encoded and is decoded before it is stored and echoed back.
            nc.Detalle = System.Web.HttpUtility.UrlDecode(comentario);
            nc.Fecha = DateTime.Now;


            string mje;

            if (an.AddNoticiaComentario(nc))
                mje = "Comentario almacenado correctamente";
            else
                mje = "Ha ocurrido un error al guardar el comentario, reintente nuevamente.";


            // The reply reads the author's name and e-mail through nc.Usuario after the save call,
            // and sends an MD5 hash of the e-mail for the client to build a Gravatar image.
            RetornoComentarioNoticia result = new RetornoComentarioNoticia()
            {
                nombreUsuario = nc.Usuario.Nombre,
                fecha = Convert.ToString(nc.Fecha),
                comentario = nc.Detalle,
                mensaje = mje,
                correoMD5 = GravatarHtmlHelper.GetMd5Hash(nc.Usuario.Correo)
            };

            return Json(result);

        }

        #region create
        /// <summary>
        /// Serves both new and edit forms: an id that finds no news item opens a blank one from
        /// getNew, and an existing id opens that item for editing.
        /// </summary>
        public ActionResult Create(string tipoNoticia, decimal id)
        {
            Noticia noticia = new Noticia();
            appNoticia an = new appNoticia();

            noticia = an.GetNoticiaById(sesion, id);

            ViewBag.tipoNoticia = tipoNoticia;

            ViewBag.ID_Barrio = new SelectList(db.Barrio, "ID", "Nombre");
            ViewBag.ID_Usuario = new SelectList(db.Usuario, "ID", "Rut");
            ViewBag.ID = id;

            if (noticia == null)
            {
                // Only administrators may start a security news item; others go back to the list.
                if (!sesion.esAdmin && tipoNoticia == "S")
                {
                    //no es administrador y quiere editar una noticia de seguridad
                    return RedirectToAction("Index", new { tipoNoticia = tipoNoticia });
                }
                noticia = an.getNew();
            }
            else
            {
                // Only the author may edit an existing item; the redirect uses the stored item's
                // own Seguridad value, not the requested kind.
                if (noticia.ID_Usuario != sesion.idUsuario)
                {
                    return RedirectToAction("Index", new { tipoNoticia = noticia.Seguridad }); 
                }
            }
            return View(noticia);
        }

        [HttpPost]
        public ActionResult Create(Noticia noticia)
        {
            if (ModelState.IsValid)
            {
                appNoticia an = new appNoticia();
                Noticia no = new Noticia();

                bool nuevo = false;
                no = an.GetNoticiaById(sesion, noticia.ID);
                if (no == null)
                {
                    no = new Noticia();
                    nuevo = true;
                }
                // The same permission rules as the GET form are checked again here, since a post
                // can be sent without going through the form.
                if ((!nuevo && no.ID_Usuario != sesion.idUsuario) || (nuevo && !sesion.esAdmin && noticia.Seguridad == "S"))
                {
                    //solo el autor edita su noticia, y solo el administrador publica noticias de seguridad
                    return RedirectToAction("Index", new { tipoNoticia = noticia.Seguridad });
                }
                long tamañoArchivos = 0;
                        // The form offers up to five file inputs named File1 to File5. Missing or
                        // empty inputs are skipped, and each non-empty one becomes a
                        // Noticia_Archivo added to the item.
                        for (int i = 1; i <= 5; i++)
                        {
                            HttpPostedFileBase file = Request.Files["File" + i];

                            if (file != null)
                            {
                                if (file.ContentLength > 0)
                                {
                                    tamañoArchivos += file.ContentLength;
                                    byte[] Input = new byte[file.ContentLength];

                                    int read = file.InputStream.Read(Input, 0, file.ContentLength);
                                    Noticia_Archivo na = new Noticia_Archivo();
                                    na.Nombre = file.FileName;
                                    na.Adjunto = Input;
                                    no.Noticia_Archivo.Add(na);
                                }
                            }
                        }

                        // Barrio and owner always come from the session, never from the posted
                        // form. The creation date is set only for new items, so edits keep their
                        // first date.
                        no.ID_Barrio = sesion.idBarrio;
                        no.ID_Usuario = sesion.idUsuario;
                        if (nuevo)
                            no.Fecha = DateTime.Now;
                        no.Titulo = noticia.Titulo;
                        no.Cuerpo = noticia.Cuerpo;
                        no.Seguridad = noticia.Seguridad;

                        // The save goes through the business layer, not through the controller's
                        // db context.
                        an.Add(sesion, no);

                        //envio mail a todos
                        if (nuevo)
                        {
                            List<string> dest = new List<string>();
                            appUsuario au = new appUsuario();
                            // Users are first narrowed to those with either notification flag on;
                            // the loop then keeps only those whose flag matches this item's kind.
                            var users = au.GetList(sesion).Where(p => p.Notifica_Noticia_Seguridad == "S" || p.Notifica_Noticia_Vecino == "S");
                            // The subject names the kind of news and the barrio, read through
                            // no.Barrio after the save.
                            string asunto = "Notificación de nueva noticia de " + ((noticia.Seguridad == "S") ? "seguridad" : "vecino") + " ingresada al barrio " + no.Barrio.Nombre;

                            foreach (var u in users)
                            {
                                try
                                {
                                    // Mail goes out only for new items. A user with only the
                                    // security flag gets mail just for security news, and one with
                                    // only the neighbor flag just for the rest.
                                    if ((u.Notifica_Noticia_Seguridad == "S" && noticia.Seguridad == "S") || (u.Notifica_Noticia_Vecino == "S" && noticia.Seguridad != "S"))
                                    {
                                        // Names and title are HTML-encoded because they are placed
                                        // inside an HTML mail body.
                                        string cuerpo = "Estimado " + HttpUtility.HtmlEncode(u.Nombre) + ",<br><br>";
                                        cuerpo += HttpUtility.HtmlEncode(no.Usuario.Nombre) + " ha ingresado la siguiente noticia al portal:<br><br>\"" + HttpUtility.HtmlEncode(no.Titulo) + "\"<br><br> Accede al portal de <a href='http://www.comunidad-online.example'>portalvecino, tu comunidad online</a> para informarte.";
                                        cuerpo += "<br><br><br>";
                                        cuerpo += "Equipo de portalvecino" + "<br>";
                                        cuerpo += "Tu comunidad online" + "<br><br><br>";

                                        cuerpo += "Este correo ha sido generado automáticamente.";

                                        // The list is cleared and refilled for each user, so every
                                        // mail has exactly one recipient.
                                        dest.Clear();
                                        dest.Add(u.Correo);
                                        appMail mail = new appMail(dest, asunto, cuerpo);
                                        mail.send();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A failed send does not stop the loop; the error text is kept
                                    // in ViewBag and the next user is tried.
                                    ViewBag.errCorreo = ex.Message;
                                }
                            }
                        }
                        return RedirectToAction("Index", new { tipoNoticia = noticia.Seguridad });
            }

            // With invalid model state the posted item is shown again in the form.
            return View(noticia);
        }
        #endregion

        [HttpPost]
        public ActionResult EliminaArchivoAdjunto(decimal id)
        {
            Noticia_Archivo na = new Noticia_Archivo();
            appNoticia an = new appNoticia();
            na = an.GetNoticiaArchivoById(sesion, id);
            string mensaje = "Archivo adjunto eliminado con éxito.";

            // Only the author of the owning news item may delete its attachments. The id is echoed
            // in valor so the client can tell which attachment the reply concerns.
            if (na != null && na.Noticia.ID_Usuario == sesion.idUsuario)
            {
                an.DeleteNoticiaArchivo(na);
            }
            else if (na != null)
            {
                mensaje = "Solo el autor de la noticia puede eliminar sus archivos adjuntos.";
            }

            RetornoAjax result = new RetornoAjax()
            {
                mensaje = mensaje,
                valor = id.ToString()
            };

            return Json(result);
        }

        [HttpPost]
        public ActionResult Elimina(decimal id)
        {
            appNoticia an = new appNoticia();
            string mensaje = "";
            Noticia noticia = an.GetNoticiaById(sesion, id);

            // The author or an administrator may remove an item. When no item is found, the
            // request still goes on to DesactivaNoticiaById, whose result picks the message.
            if (noticia != null && noticia.ID_Usuario != sesion.idUsuario && !sesion.esAdmin)
            {
                mensaje = "Solo el autor de la noticia o el administrador pueden eliminarla.";
            }
            else if (an.DesactivaNoticiaById(sesion, id))
            {
                mensaje = "Noticia eliminada con éxito.";
            }
            else
            {
                mensaje = "Ha ocurrido un error interno en la aplicación, la noticia no ha sido eliminada.";
            }

            RetornoAjax result = new RetornoAjax()
            {
                mensaje = mensaje,
                valor = id.ToString()
            };

            return Json(result);
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the context behind the drop-down lists before the base controller cleans
            // up.
            db.Dispose();
            base.Dispose(disposing);
        }
    }
}

/*
 * Serves the MVC actions that manage users: listing them, creating or updating one, changing a
 * password over AJAX, bulk importing from an uploaded text file, deleting or deactivating, and
 * returning per-user statistics as JSON. Each action builds a fresh appUsuario and passes it the
 * inherited sesion, whose idBarrio scopes lookups and whose idUsuario and esAdmin decide access: a
 * user may act on their own record, and an admin on any. Create and Edit reject an e-mail already
 * held by another user, and Create and Importar also check the barrio's user quota. Results reach
 * views through ViewBag entries or through RetornoAjax and RetornoEstadisticaUsuario JSON objects.
 */
using PagedList;
using VELNONOR.Bussiness;
using VELNONOR.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace VELNONOR.Presentacion.Controllers
{
    public class UsuarioController : BaseController
    {
        //
        // GET: /Usuario/

        public ViewResult Index(string sortOrder, string currentFilter, string searchString, int? page)
        {

            appUsuario app = new appUsuario();
            IEnumerable<Usuario> list;

            int pageSize = 10;
            // A missing page number means the first page; with pageSize 10, page 3 shows items 21
            // to 30 of the list.
            int pageNumber = (page ?? 1);

            // Only sortOrder is handed back to the view; the list itself is paged in the order
            // GetList returns it.
            ViewBag.CurrentSort = sortOrder;

            list = app.GetList(sesion);


            return View(list.ToPagedList(pageNumber, pageSize));

        }

        public ActionResult Details(int id)
        {
            return View();
        }

        //
        // GET: /Usuario/Create

        public ActionResult Create(int id)
        {
            appUsuario app = new appUsuario();
            Usuario usuario = new Usuario();
            // Access rule shared by most actions: the requested id must be the caller's own
            // idUsuario unless the session belongs to an admin.
            if ((id != sesion.idUsuario) && (sesion.esAdmin == false))
            {
                HttpContext.Response.Redirect("/Login");
            }

            // The same action serves both editing and creating: a null lookup result means the id
            // has no user in this barrio, so a blank record from getNew is shown instead.
            usuario = app.getUsuarioById(sesion.idBarrio, id);

            // The view posts existeUsuario back as a form field, and the POST action relies on it
            // to choose between update and creation.
            ViewBag.existeUsuario = "S";
            if (usuario == null)
            {
                usuario = app.getNew();
                ViewBag.existeUsuario = "N";
            }
            ViewBag.mensaje = "";

            ViewBag.ID_Barrio = sesion.idBarrio;
            ViewBag.ID = id;

            return View(usuario);
        }

        //
        // POST: /Usuario/Create

        [HttpPost]
        public ActionResult Create(Usuario usuario)
        {
            // The posted ID is checked against the session because the model comes from the form;
            // ID_Barrio is then overwritten so a user cannot be saved into another barrio.
            if ((usuario.ID != sesion.idUsuario) && (sesion.esAdmin == false)) return Redirect("/Login");
            usuario.ID_Barrio = sesion.idBarrio;
            try
            {

                appUsuario objApp = new appUsuario();
                Usuario objUsuario = new Usuario();
                string passwordClaro = "";

                ViewBag.ID_Barrio = sesion.idBarrio;
                ViewBag.ID = usuario.ID;

                // Unchecked HTML checkboxes send no value, so both flags default to "N" and become
                // "S" only when their field is present in the form.
                usuario.Notifica_Noticia_Seguridad = "N";
                usuario.Notifica_Noticia_Vecino = "N";

                if (Request.Form.GetValues("chkNotificaSeg") != null)
                {
                    usuario.Notifica_Noticia_Seguridad = "S";
                }

                if (Request.Form.GetValues("chkNotificaVec") != null)
                {
                    usuario.Notifica_Noticia_Vecino = "S";
                }


                bool continua;

                objUsuario = objApp.getUsuarioByCorreo(usuario.Correo);

                // continua becomes true only when the e-mail is free and the quota allows it, or
                // when the e-mail already belongs to this same user; ViewBag.error stays "S" until
                // a save succeeds.
                continua = false;
                ViewBag.error = "S";
                if (objUsuario == null)
                {



                    decimal actual = objApp.GetCantUsuariosBarrio(sesion);
                    decimal? maximo = objApp.getBarrio(sesion).UsuariosPermitidos;
                    // A comparison with a null maximo is false, so without a configured limit only
                    // updates pass. Example: with 10 current users and a maximum of 10, a new user
                    // is refused, but an existing user (existeUsuario "S") is still saved.
                    if(((actual < maximo) && (maximo != null)) || Request.Form.GetValues("existeUsuario").GetValue(0).ToString() == "S")
                    {
                        continua = true;
                    } else
                    {
                        ViewBag.mensaje = "No se pueden ingresar más usuarios. Se ha superado el máximo de usuarios permitido para el barrio. Máximo permitido: " + objApp.getBarrio(sesion).UsuariosPermitidos + " , usuarios actuales: "+ objApp.GetCantUsuariosBarrio(sesion);
                    }


                } else
                {
                    // The e-mail belongs to someone: it is accepted only if that someone is the
                    // user being saved, which covers keeping one's own address on update.
                    if (usuario.ID != objUsuario.ID)
                    {
                        ViewBag.mensaje = "El correo ingresado ya existe registrado. Intente con otro correo.";
                    } else
                    {
                        continua = true;
                    }

                }

              

                if (continua)
                {
                    // New users have their submitted password hashed, and the clear text is kept
                    // so it can be put back into the model before the view is rendered.
                    if (Request.Form.GetValues("existeUsuario").GetValue(0).ToString() != "S")
                    {
                        passwordClaro = usuario.Password;
                        usuario.Password = System.Web.Helpers.Crypto.HashPassword(usuario.Password);
                    } else
                    {
                        // Updates never change the password here: the stored hash is copied over,
                        // reloading the record by ID when the e-mail lookup gave nothing. Password
                        // changes go through CreatePassword.
                        if (objUsuario == null)
                        {
                            objUsuario = objApp.getUsuarioById(sesion.idBarrio, usuario.ID);
                        }
                        usuario.Password = objUsuario.Password;
                    }
                

           
                    // Add handles both inserts and updates; when it returns false, no success
                    // message is set and ViewBag.error stays "S".
                    if (objApp.Add(usuario))
                    {
                        if (Request.Form.GetValues("existeUsuario").GetValue(0).ToString() == "S")
                        {
                            ViewBag.mensaje = "Se ha modificado el usuario correctamente.";
                        } else
                        {
                             ViewBag.mensaje = "Se ha creado el usuario correctamente.";
                        }

                        ViewBag.existeUsuario = "S";
                        ViewBag.error = "N";
                    }

                    // The stored hash is replaced before rendering; for an update passwordClaro is
                    // still empty, so the view receives a blank password.
                    usuario.Password = passwordClaro;




                }

                return View(usuario);
            }
            catch
            {
                // Any exception in the block, including a missing existeUsuario field, ends here
                // and re-renders the form with a generic error message.
                ViewBag.mensaje="Ha ocurrido un error a actualizar los datos, reintente más tarde.";
                return View(usuario);
            }
        }


        [HttpPost]
        public ActionResult CreatePassword(decimal id, string password)
        {
            // AJAX endpoint: it applies the same self-or-admin rule, but answers a denied request
            // with a redirect instead of JSON.
            if ((id != sesion.idUsuario) && (sesion.esAdmin == false)) return Redirect("/Login");


            appUsuario objApp = new appUsuario();
            Usuario objUsuario = new Usuario();
            string msje = "";

            objUsuario = objApp.getUsuarioById(this.sesion.idBarrio, id);

            if (objUsuario == null)
            {

                msje = "Imposible actualizar password: El usuario no existe registrado.";

            }
            else
            {
                // Only the Password property changes; the rest of the loaded record is saved back
                // unchanged through Add.
                objUsuario.Password = System.Web.Helpers.Crypto.HashPassword(password);

                objApp.Add(objUsuario);

                msje = "Password actualizado con éxito.";


            }


            // The client reads mensaje; valor is always empty for this action.
            RetornoAjax item = new RetornoAjax();

            item.mensaje = msje;

            item.valor = "";

            return Json(item);
        }


        public ViewResult Importar()
        {
            if (sesion.esAdmin == false)
            {
                HttpContext.Response.Redirect("/Login");
            }

          
            return View();
        }


        [HttpPost]
        public ActionResult Importar(FormCollection form)
        {
            // Only admins may import; each accepted line creates a new user in the admin's own
            // barrio.
            if (sesion.esAdmin == false) return Redirect("/Login");

            appUsuario objApp = new appUsuario();
            Usuario objUsuario = new Usuario();
            List<string> errores = new List<string>();
            String mensaje = "";
            int contNuevas = 0;
            int contErroneas = 0;
            int numeroLinea = 1;

            var archivo = Request.Files["Archivo"];

            // Files over 500000 bytes are rejected whole, before anything is read or imported.
            if (archivo.ContentLength <= 500000)
            {
                byte[] file = new byte[archivo.ContentLength];
                int bytesRead = archivo.InputStream.Read(file, 0, archivo.ContentLength);
                // The upload is decoded as UTF-8 text.
                string s = System.Text.Encoding.UTF8.GetString(file);

                // Blank lines are dropped here, so numeroLinea counts non-blank lines only and may
                // differ from the line numbers shown in an editor.
                List<string> lines = s.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries).ToList();

                foreach (string line in lines)
                {

                    // The quota is re-read for every line, so users added earlier in the same file
                    // count. Once the limit is reached, every remaining line is reported as an
                    // error.
                    if (objApp.GetCantUsuariosBarrio(sesion) >= objApp.getBarrio(sesion).UsuariosPermitidos)
                    {
                        contErroneas = contErroneas + 1;
                        errores.Add("Línea " + numeroLinea + ": No se pueden ingresar más usuarios, el máximo de usuarios permitidos para el barrio superada.");
                    } else { 


                        // Empty fields vanish with RemoveEmptyEntries, so "a,,b" counts as two
                        // fields; a line must have exactly 8 non-empty comma-separated values and
                        // cannot contain commas inside a value.
                        if (line.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries).Count() != 8)
                        {
                            contErroneas = contErroneas + 1;
                            errores.Add("Línea " + numeroLinea + ": La cantidad de datos no es la esperada (cantidad esperada = 8, cantidad en archivo = " + line.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries).Count() + ").");

                        }
                        else
                        {


                            string[] datos = line.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);

                            if (String.IsNullOrEmpty(datos[0]) || String.IsNullOrEmpty(datos[1]) || String.IsNullOrEmpty(datos[2]) || String.IsNullOrEmpty(datos[3]) || String.IsNullOrEmpty(datos[4]) || String.IsNullOrEmpty(datos[5]) || String.IsNullOrEmpty(datos[6]))
                            {
                                contErroneas = contErroneas + 1;
                                errores.Add("Línea " + numeroLinea + ": Todos los datos son obligatorios, existen campos sin valor en archivo.");
                            }
                            else
                            {


                                // Field 6 is the e-mail; a line is refused if that address is
                                // already registered or does not pass ValidaEmail.
                                objUsuario = objApp.getUsuarioByCorreo(line.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries)[6]);
                                if (objUsuario != null)
                                {
                                    contErroneas++;
                                    errores.Add("Línea " + numeroLinea + ": El correo ingresado (" + line.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries)[6] + ") ya existe dentro del sistema.");
                                }
                                else
                                {

                                    if (!ValidaEmail(line.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries)[6]))
                                    {
                                        contErroneas++;
                                        errores.Add("Línea " + numeroLinea + ": El correo ingresado (" + line.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries)[6] + ") no tiene una estructura de correo válida.");
                                    }
                                    else
                                    {

                                        objUsuario = new Usuario();

                                        objUsuario.ID_Barrio = sesion.idBarrio;
                                        objUsuario.Rut = line.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries)[0];
                                        objUsuario.Nombre = line.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries)[1];
                                        objUsuario.Direccion = line.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries)[2];
                                        objUsuario.Numero = line.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries)[3];
                                        objUsuario.Telefono = line.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries)[4];
                                        objUsuario.Celular = line.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries)[5];
                                        objUsuario.Correo = line.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries)[6];
                                        objUsuario.Password = System.Web.Helpers.Crypto.HashPassword(line.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries)[7]);

                                        objApp.Add(objUsuario);

                                        // The result of Add is not checked, so every line that
                                        // reaches this point counts as imported.
                                        contNuevas = contNuevas + 1;

                                    }
                                }
                            }

                        }




                    }
                    numeroLinea = numeroLinea + 1;
               


                }



                // The summary shows counts only; the per-line reasons travel separately in
                // ViewBag.MensajeError.
                if (contNuevas > 0)
                {
                    mensaje = "Se han importado al sistema " + contNuevas + " usuarios exitósamente." + "\n";
                }

                if (contErroneas > 0)
                {
                    mensaje = mensaje + "No se han podido importar al sistema " + contErroneas + " usuarios, se adjunta el detalle a continuación.";
                }


            }
            else
            {
                mensaje = "Imposible importar: El archivo supera el tamaño de 500 KB";
            }


            ViewBag.Mensaje = mensaje;
            ViewBag.MensajeError = errores;

            return View();
        }


        public static bool ValidaEmail(string seMailAComprobar)
        {
            string expresion = @"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*";
            if (System.Text.RegularExpressions.Regex.IsMatch(seMailAComprobar, expresion))
            {//Usa el método Replace para determinar si los caracteres existentes coinciden con la expresión regular. 
                if (System.Text.RegularExpressions.Regex.Replace(seMailAComprobar, expresion, String.Empty).Length == 0)
                {//Si la longitud de la cadena es 0, es una dirección de correo electrónico válida.
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Returns comment and visit counts for a user as strings in JSON; unlike the other
        /// actions, it checks neither the id nor admin rights.
        /// </summary>
        [HttpPost]
        public ActionResult GetEstadisticasUsuario(int id)
        {

            appUsuario objApp = new appUsuario();
            RetornoEstadisticaUsuario item = new RetornoEstadisticaUsuario();

            try
            {

                item.idUsuario = Convert.ToString(id);
                item.comentarios = Convert.ToString(objApp.GetCantComentarios(this.sesion, id));
                item.visitas = Convert.ToString(objApp.getVisitasNoticia(this.sesion, id));



             
            }

            catch (Exception exp)
            {
                // On failure the exception is only written to the console, and the partly filled
                // item is still returned with a normal response.
                Console.WriteLine("{0} Exception caught.", exp.Message);
            }

            return Json(item);
        }


        [HttpPost]
        public ActionResult Elimina(int id)
        {
            if (sesion.esAdmin == false) return Redirect("/Login");

            string msje = "";
            appUsuario objApp = new appUsuario();
            Usuario usuario = new Usuario();

            usuario = objApp.getUsuarioById(this.sesion.idBarrio, id);
            if (usuario != null)
            {
                // A user with recorded activity is deactivated rather than deleted; only a user
                // with none is removed. If either call returns false, msje stays empty.
                if (objApp.getTieneActividad(this.sesion, id))
                {
                    if (objApp.DesactivaUsuarioById(this.sesion, id))
                    {
                        msje = "Usuario no puede ser eliminado, debido a que tiene movimientos registrados, el usuario ha sido desactivado con éxito.";
                    }
                }
                else
                {
                    if (objApp.elimina(usuario))
                    {
                        msje = "Usuario eliminado con éxito.";
                    }
                }

            }
            else
            {
                msje = "No existe registrado el usuario.";
            }

            RetornoAjax item = new RetornoAjax();

            try
            {

                item.mensaje = msje;
                item.valor = "";

            }
            catch (Exception exp)
            {
                Console.WriteLine("{0} Exception caught.", exp.Message);
            }

            return Json(item);
        }

        //
        // GET: /Usuario/Edit/5

        public ActionResult Edit(int id)
        {
            appUsuario app = new appUsuario();
            Usuario usuario = new Usuario();

            // For a denied request the redirect is issued on the response, and the view is still
            // given the empty Usuario created above.
            if ((id != sesion.idUsuario) && (sesion.esAdmin == false))
            {
                HttpContext.Response.Redirect("/Login");
            }
            else
            {
                usuario = app.getUsuarioById(sesion.idBarrio, id);
            }

            return View(usuario);

        }

        //
        // POST: /Usuario/Edit/5

        [HttpPost]
        public ActionResult Edit(Usuario usuario)
        {
            if ((usuario.ID != sesion.idUsuario) && (sesion.esAdmin == false)) return Redirect("/Login");
            usuario.ID_Barrio = sesion.idBarrio;

            try
            {


                appUsuario objApp = new appUsuario();
                Usuario objUsuario = new Usuario();


                bool continua;
                // Same e-mail uniqueness rule as Create, but without the quota check or password
                // handling, so whatever Password the form posts is saved through Add.
                objUsuario = objApp.getUsuarioByCorreo(usuario.Correo);

                continua = false;
                // The view uses color to style the message: red for a duplicate e-mail, a failed
                // save or an exception, and green on success.
                ViewBag.color = "red";
                if (objUsuario == null)
                {
                    continua = true;
                }
                else {


                  

                    if (usuario.ID != objUsuario.ID)
                    {
                        ViewBag.mensaje = "El correo ingresado ya existe registrado. Intente con otro correo.";
                        
                        // A duplicate e-mail returns at once with the posted data so the user can
                        // correct it.
                        return View(usuario);
                    }
                    else
                    {
                        continua = true;
                    }

                }

                if (continua)
                {
               

                    if (objApp.Add(usuario))
                    {
                        ViewBag.mensaje = "Datos modificados exitósamente.";
                        ViewBag.color = "green";

                    }
                }


                return View(usuario);
            }
            catch
            {
                ViewBag.mensaje = "Ha ocurrido un error a actualizar los datos, reintente más tarde.";
                return View(usuario);

            }
        }

        //
        // GET: /Usuario/Delete/5

        public ActionResult Delete(int id)
        {
            // Placeholder action: it renders its view with no model.
            return View();
        }

        //
        // POST: /Usuario/Delete/5

        [HttpPost]
        public ActionResult Delete(int id, FormCollection collection)
        {
            try
            {
                // Nothing is deleted here; every request redirects to Index. Actual removal is
                // done by Elimina.
                return RedirectToAction("Index");
            }
            catch
            {
                return View();
            }
        }
    }
}

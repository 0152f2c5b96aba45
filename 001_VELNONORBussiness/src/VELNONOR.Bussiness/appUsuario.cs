/*
 * Reads and writes Usuario rows and their related counts through one Entity Framework context per
 * instance. All methods of an instance share its tracked objects, so a SaveChanges call commits
 * every pending change made through that instance. Most lookups are scoped to a Barrio id, taken
 * from a Sesion or passed in, and go through getUsuarioById.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VELNONOR.Data;
using System.Linq.Expressions;

namespace VELNONOR.Bussiness
{
    public class appUsuario
    {
        private VELNONOREntities db = new VELNONOREntities();

        public Usuario getUsuarioByCorreo(string correo)
        {
            // Lowers both sides so the match ignores case, and returns null when no user has that
            // address.
            return db.Usuario.Where(p => p.Correo.ToLower() == correo.ToLower()).FirstOrDefault();
        }

        public Usuario getUsuarioById(decimal id_barrio,decimal id)
        {
            // Both the Barrio id and the user id must match; returns null when no row does.
            return db.Usuario.Where(p => p.ID_Barrio == id_barrio && p.ID == id).FirstOrDefault();
        }

        public Usuario getNew()
        {
            // Every string field starts empty rather than null; ids and flags keep their type
            // defaults.
            return new Usuario()
            {
                Nombre = "",
                Numero = "",
                Password = "",
                Direccion = "",
                Celular = "",
                Correo = "",
                Rut = "",
                Telefono = ""
            };
        }

        public bool Add(Usuario usuario)
        {
            // Existence is decided by the ID_Barrio and ID pair: no match inserts the new object,
            // while a match updates the tracked row.
            Usuario usuarioEdit = getUsuarioById(usuario.ID_Barrio,usuario.ID);
            if (usuarioEdit == null)
            {
                db.Usuario.AddObject(usuario);
            }
            else
            {
                // Only these fields are copied, so other columns such as Inactivo keep their
                // stored values.
                usuarioEdit.Rut = usuario.Rut;
                usuarioEdit.Nombre = usuario.Nombre;
                usuarioEdit.Telefono = usuario.Telefono;
                usuarioEdit.Celular = usuario.Celular;
                usuarioEdit.Correo = usuario.Correo;
                usuarioEdit.Direccion = usuario.Direccion;
                usuarioEdit.Numero = usuario.Numero;
                usuarioEdit.Password = usuario.Password;
                usuarioEdit.Notifica_Noticia_Seguridad = usuario.Notifica_Noticia_Seguridad;
                usuarioEdit.Notifica_Noticia_Vecino = usuario.Notifica_Noticia_Vecino;

                db.Usuario.ApplyCurrentValues(usuarioEdit);
            }
            // Returns true whenever SaveChanges does not throw.
            db.SaveChanges();
            return true;
        }

        public IEnumerable<Usuario> GetList(Sesion sesion)
        {
            // The query is deferred and runs again each time the result is enumerated.
            return from p in db.Usuario where p.ID_Barrio == sesion.idBarrio orderby p.Nombre select p;
        }

        public long GetCantComentarios(Sesion sesion, decimal id)
        {
            // Throws NullReferenceException when no user matches, since the lookup result is used
            // directly.
            return getUsuarioById(sesion.idBarrio, id).Noticia_Comentario.Count();
        }

        public long GetCantUsuariosBarrio(Sesion sesion)
        {
            // Count on the IEnumerable loads and counts every user of the Barrio in memory.
            return GetList(sesion).Count();
        }

        public Barrio getBarrio(Sesion sesion)
        {
            return db.Barrio.Where(p => p.ID == sesion.idBarrio).FirstOrDefault();
        }

        public long getVisitasNoticia(Sesion sesion, decimal id)
        {
            return getUsuarioById(sesion.idBarrio, id).Noticia_Visita.Count();
        }

        public bool ActivaUsuarioById(Sesion sesion, decimal id)
        {
            Usuario usuarioEdit = new Usuario();
            bool resultado = false;
            usuarioEdit = getUsuarioById(sesion.idBarrio,id);
            if (usuarioEdit != null)
            {
                // "N" marks an active user; DesactivaUsuarioById writes "S" for the same column.
                usuarioEdit.Inactivo = "N";
                db.Usuario.ApplyCurrentValues(usuarioEdit);
                db.SaveChanges();
                resultado = true;
            }
            return resultado;
        }

        public bool DesactivaUsuarioById(Sesion sesion, decimal id)
        {
            Usuario usuarioEdit = new Usuario();
            bool resultado = false;
            usuarioEdit = getUsuarioById(sesion.idBarrio, id);
            if (usuarioEdit != null)
            {
                usuarioEdit.Inactivo = "S";
                db.Usuario.ApplyCurrentValues(usuarioEdit);
                db.SaveChanges();
                resultado = true;
            }
            return resultado;
        }

        public bool getTieneActividad(Sesion sesion, int id)
        {
            // True if the user has any news item, comment, vote or visit; || stops at the first
            // non-empty collection, and a missing user throws.
            if (getUsuarioById(sesion.idBarrio, id).Noticia.Count() > 0 || getUsuarioById(sesion.idBarrio, id).Noticia_Comentario.Count() > 0 || getUsuarioById(sesion.idBarrio, id).Noticia_Voto.Count() > 0 || getUsuarioById(sesion.idBarrio, id).Noticia_Visita.Count() > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool elimina(Usuario usuario)
        {
            // DeleteObject requires the user to be attached to this context, and the deletion is
            // committed at once.
            db.Usuario.DeleteObject(usuario);
            db.SaveChanges();
            return true;
        }
    }
}

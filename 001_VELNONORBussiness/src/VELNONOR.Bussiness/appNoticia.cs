using System;
using System.Collections.Generic;
using System.Linq;
using VELNONOR.Data;
using System.Linq.Expressions;

namespace VELNONOR.Bussiness
{
    public class appNoticia
    {
        private VELNONOREntities db = new VELNONOREntities();

        public Noticia getNew()
        {
            Noticia nuevaNoticia = new Noticia() { Titulo="",Cuerpo=""};
            return nuevaNoticia;
        }

        public IEnumerable<Noticia> GetList(Sesion sesion)
        {
            var query = from p in db.Noticia where p.ID_Barrio == sesion.idBarrio select p;

            if (!sesion.esAdmin)
            {
                query = from p in query where (p.Eliminada == null ? "N" : p.Eliminada) != "S" select p;
            }

            query = query.OrderByDescending(p => p.Fecha);
            return query;
        }

        public IEnumerable<Noticia> GetListVecinos(Sesion sesion)
        {
            return GetList(sesion).Where(p=> p.Seguridad!="S").OrderByDescending(p => p.Fecha);
        }

        public IEnumerable<Noticia> GetListSeguridad(Sesion sesion)
        {
            return GetList(sesion).Where(p => p.Seguridad == "S").OrderByDescending(p => p.Fecha);
        }

        public IEnumerable<Noticia_Comentario> GetListNoticiaComentario(Sesion sesion, decimal id)
        {
            var query = from p in db.Noticia_Comentario where p.ID_Barrio == sesion.idBarrio && p.ID_Noticia == id select p;
            query = query.OrderBy(p => p.Fecha);
            return query;
        }

        public Noticia GetNoticiaById(Sesion sesion, decimal id)
        {
            return GetList(sesion).Where(p => p.ID == id).FirstOrDefault();
        }

        public Noticia_Archivo GetNoticiaArchivoById(Sesion sesion, decimal id)
        {
            return db.Noticia_Archivo.Where(p => p.ID == id && p.Noticia.ID_Barrio == sesion.idBarrio).FirstOrDefault();
        }

        public long GetVotosNoticia(Sesion sesion, decimal id, bool votoPositivo)
        {
            return GetNoticiaById(sesion, id).Noticia_Voto.Where(p => p.Voto == (votoPositivo ? 1 : -1)).Count();
        }

        public long GetCantVisitasDistintasNoticia(Sesion sesion, decimal id)
        {
            return GetNoticiaById(sesion, id).Noticia_Visita.Select(p => p.ID_Usuario).Distinct().Count();
        }

        public long GetCantComentarios(Sesion sesion, decimal id)
        {
            return GetNoticiaById(sesion, id).Noticia_Comentario.Count();
        }

        public bool GetVotoNoticiaByUser(Sesion sesion, decimal id)
        {
            return GetNoticiaById(sesion, id).Noticia_Voto.Where(p => p.ID_Usuario == sesion.idUsuario).Count() > 0 ? true : false;
        }

        public bool AddVotoNoticia(Noticia_Voto noticiaVoto)
        {
            db.Noticia_Voto.AddObject(noticiaVoto);
            db.SaveChanges();
            return true;
        }

        public bool DesactivaNoticiaById(Sesion sesion, decimal id)
        {
            Noticia noticiaEdit = new Noticia();
            bool resultado = false;
            noticiaEdit = GetNoticiaById(sesion, id);
            if (noticiaEdit != null)
            {
                noticiaEdit.Eliminada = "S";
                db.Noticia.ApplyCurrentValues(noticiaEdit);
                db.SaveChanges();
                resultado = true;
            }
            return resultado;
        }

        public bool Add(Sesion sesion, Noticia noticia)
        {
            Noticia noticiaEdit = GetNoticiaById(sesion, noticia.ID);
            if (noticiaEdit == null)
            {

                db.Noticia.AddObject(noticia);
            }
            else
            {
                noticiaEdit.Titulo = noticia.Titulo;
                noticiaEdit.Cuerpo = noticia.Cuerpo;

                foreach (Noticia_Archivo noticiaArchivo in noticia.Noticia_Archivo.ToList())
                {
                    noticiaEdit.Noticia_Archivo.Add(noticiaArchivo);
                }

                db.Noticia.ApplyCurrentValues(noticiaEdit);
            }
            db.SaveChanges();
            return true;
        }

        public bool DeleteNoticiaArchivo(Noticia_Archivo noticiaArchivo)
        {
            db.Noticia_Archivo.DeleteObject(noticiaArchivo);
            db.SaveChanges();
            return true;
        }

        public bool AddNoticiaVisita(Noticia_Visita noticiaVisita)
        {
            db.Noticia_Visita.AddObject(noticiaVisita);
            db.SaveChanges();
            return true;
        }

        public bool AddNoticiaComentario(Noticia_Comentario noticiaComentario)
        {
            db.Noticia_Comentario.AddObject(noticiaComentario);
            db.SaveChanges();
            return true;
        }

        public long getVisitasNoticia(Sesion sesion, decimal id)
        {
            return GetNoticiaById(sesion, id).Noticia_Visita.Count();
        }
    }
}

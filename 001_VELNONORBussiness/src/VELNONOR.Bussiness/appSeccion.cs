using System;
using System.Collections.Generic;
using System.Linq;
using VELNONOR.Data;

namespace VELNONOR.Bussiness
{
    public class appSeccion
    {
        private VELNONOREntities db = new VELNONOREntities();

        public IEnumerable<Seccion> getList(decimal idBarrio)
        {
            return from p in db.Seccion where p.ID_Barrio == idBarrio orderby p.Nombre select p;
        }

        public Seccion getSeccionById(decimal id)
        {
            return db.Seccion.Where(p => p.ID == id).FirstOrDefault();
        }

        public IEnumerable<Seccion_Categoria> getListCategoria(decimal idBarrio, decimal idSeccion)
        {
            return from p in db.Seccion_Categoria where p.ID_Seccion == idSeccion && p.Seccion.ID_Barrio == idBarrio orderby p.Nombre select p;
        }

        public Seccion_Categoria getSeccionCategoriaById(decimal id)
        {
            return db.Seccion_Categoria.Where(p => p.ID == id).FirstOrDefault();
        }

        public IEnumerable<Elemento> getListElemento(decimal idBarrio, decimal idCategoria)
        {
            return from p in db.Elemento where p.ID_SeccionCategoria == idCategoria && p.Seccion_Categoria.Seccion.ID_Barrio == idBarrio orderby p.Nombre select p;
        }

        public Elemento getElementoById(decimal idBarrio, decimal id)
        {
            return db.Elemento.Where(p => p.ID == id && p.Seccion_Categoria.Seccion.ID_Barrio == idBarrio).FirstOrDefault();
        }

        public IEnumerable<Elemento_Detalle> getListElementoDetalle(decimal idBarrio, decimal idElemento)
        {
            return from p in db.Elemento_Detalle where p.ID_Elemento == idElemento && p.Elemento.Seccion_Categoria.Seccion.ID_Barrio == idBarrio select p;
        }

        public bool Add(Seccion seccion)
        {
            Seccion seccionEdit = getSeccionById(seccion.ID);
            if (seccionEdit == null)
            {
                db.Seccion.AddObject(seccion);
            }
            else
            {
                seccionEdit.Nombre = seccion.Nombre;
                db.Seccion.ApplyCurrentValues(seccionEdit);
            }
            db.SaveChanges();
            return true;
        }

        public bool AddCategoria(Seccion_Categoria seccionCategoria)
        {
            Seccion_Categoria categoriaEdit = getSeccionCategoriaById(seccionCategoria.ID);
            if (categoriaEdit == null)
            {
                db.Seccion_Categoria.AddObject(seccionCategoria);
            }
            else
            {
                categoriaEdit.Nombre = seccionCategoria.Nombre;
                db.Seccion_Categoria.ApplyCurrentValues(categoriaEdit);
            }
            db.SaveChanges();
            return true;
        }

        public bool AddElemento(Sesion sesion, Elemento elemento)
        {
            Elemento elementoEdit = getElementoById(sesion.idBarrio, elemento.ID);
            if (elementoEdit == null)
            {
                db.Elemento.AddObject(elemento);
            }
            else
            {
                elementoEdit.Nombre = elemento.Nombre;
                elementoEdit.Telefono = elemento.Telefono;
                elementoEdit.Comuna = elemento.Comuna;
                elementoEdit.NombreImagen = elemento.NombreImagen;
                elementoEdit.Imagen = elemento.Imagen;
                db.Elemento.ApplyCurrentValues(elementoEdit);
            }
            db.SaveChanges();
            return true;
        }

        public bool AddElementoDetalle(Sesion sesion, Elemento_Detalle elementoDetalle)
        {
            db.Elemento_Detalle.AddObject(elementoDetalle);
            db.SaveChanges();
            return true;
        }

        public bool delSeccion(Seccion seccion)
        {
            db.Seccion.DeleteObject(seccion);
            db.SaveChanges();
            return true;
        }

        public bool delCategoria(Seccion_Categoria seccionCategoria)
        {
            db.Seccion_Categoria.DeleteObject(seccionCategoria);
            db.SaveChanges();
            return true;
        }

        public bool delElemento(Elemento elemento)
        {
            db.Elemento.DeleteObject(elemento);
            db.SaveChanges();
            return true;
        }
    }
}

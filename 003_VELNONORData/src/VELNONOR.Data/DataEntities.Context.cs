namespace VELNONOR.Data
{
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.EntityClient;
    
    public class VELNONOREntities : ObjectContext
    {
        public VELNONOREntities()
            : base("name=VELNONOREntities", "VELNONOREntities")
        {
            ContextOptions.LazyLoadingEnabled = true;
        }
    
        public VELNONOREntities(string connectionString)
            : base(connectionString, "VELNONOREntities")
        {
            ContextOptions.LazyLoadingEnabled = true;
        }
    
        public VELNONOREntities(EntityConnection connection)
            : base(connection, "VELNONOREntities")
        {
            ContextOptions.LazyLoadingEnabled = true;
        }
    
        #region ObjectSet Properties
    
        public ObjectSet<Barrio> Barrio
        {
            get { return _Barrio  ?? (_Barrio = CreateObjectSet<Barrio>("Barrio")); }
        }
        private ObjectSet<Barrio> _Barrio;
    
        public ObjectSet<Noticia> Noticia
        {
            get { return _Noticia  ?? (_Noticia = CreateObjectSet<Noticia>("Noticia")); }
        }
        private ObjectSet<Noticia> _Noticia;
    
        public ObjectSet<Noticia_Comentario> Noticia_Comentario
        {
            get { return _Noticia_Comentario  ?? (_Noticia_Comentario = CreateObjectSet<Noticia_Comentario>("Noticia_Comentario")); }
        }
        private ObjectSet<Noticia_Comentario> _Noticia_Comentario;
    
        public ObjectSet<Noticia_Comentario_Voto> Noticia_Comentario_Voto
        {
            get { return _Noticia_Comentario_Voto  ?? (_Noticia_Comentario_Voto = CreateObjectSet<Noticia_Comentario_Voto>("Noticia_Comentario_Voto")); }
        }
        private ObjectSet<Noticia_Comentario_Voto> _Noticia_Comentario_Voto;
    
        public ObjectSet<Noticia_Voto> Noticia_Voto
        {
            get { return _Noticia_Voto  ?? (_Noticia_Voto = CreateObjectSet<Noticia_Voto>("Noticia_Voto")); }
        }
        private ObjectSet<Noticia_Voto> _Noticia_Voto;
    
        public ObjectSet<Usuario> Usuario
        {
            get { return _Usuario  ?? (_Usuario = CreateObjectSet<Usuario>("Usuario")); }
        }
        private ObjectSet<Usuario> _Usuario;
    
        public ObjectSet<Noticia_Visita> Noticia_Visita
        {
            get { return _Noticia_Visita  ?? (_Noticia_Visita = CreateObjectSet<Noticia_Visita>("Noticia_Visita")); }
        }
        private ObjectSet<Noticia_Visita> _Noticia_Visita;
    
        public ObjectSet<Noticia_Archivo> Noticia_Archivo
        {
            get { return _Noticia_Archivo  ?? (_Noticia_Archivo = CreateObjectSet<Noticia_Archivo>("Noticia_Archivo")); }
        }
        private ObjectSet<Noticia_Archivo> _Noticia_Archivo;
    
        public ObjectSet<Elemento> Elemento
        {
            get { return _Elemento  ?? (_Elemento = CreateObjectSet<Elemento>("Elemento")); }
        }
        private ObjectSet<Elemento> _Elemento;
    
        public ObjectSet<Elemento_Detalle> Elemento_Detalle
        {
            get { return _Elemento_Detalle  ?? (_Elemento_Detalle = CreateObjectSet<Elemento_Detalle>("Elemento_Detalle")); }
        }
        private ObjectSet<Elemento_Detalle> _Elemento_Detalle;
    
        public ObjectSet<Elemento_Detalle_Imagen> Elemento_Detalle_Imagen
        {
            get { return _Elemento_Detalle_Imagen  ?? (_Elemento_Detalle_Imagen = CreateObjectSet<Elemento_Detalle_Imagen>("Elemento_Detalle_Imagen")); }
        }
        private ObjectSet<Elemento_Detalle_Imagen> _Elemento_Detalle_Imagen;
    
        public ObjectSet<Seccion> Seccion
        {
            get { return _Seccion  ?? (_Seccion = CreateObjectSet<Seccion>("Seccion")); }
        }
        private ObjectSet<Seccion> _Seccion;
    
        public ObjectSet<Seccion_Categoria> Seccion_Categoria
        {
            get { return _Seccion_Categoria  ?? (_Seccion_Categoria = CreateObjectSet<Seccion_Categoria>("Seccion_Categoria")); }
        }
        private ObjectSet<Seccion_Categoria> _Seccion_Categoria;

        #endregion

        #region AddTo Methods
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Barrio EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToBarrio(Barrio barrio)
        {
            base.AddObject("Barrio", barrio);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Noticia EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToNoticia(Noticia noticia)
        {
            base.AddObject("Noticia", noticia);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Noticia_Comentario EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToNoticia_Comentario(Noticia_Comentario noticia_Comentario)
        {
            base.AddObject("Noticia_Comentario", noticia_Comentario);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Noticia_Comentario_Voto EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToNoticia_Comentario_Voto(Noticia_Comentario_Voto noticia_Comentario_Voto)
        {
            base.AddObject("Noticia_Comentario_Voto", noticia_Comentario_Voto);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Noticia_Voto EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToNoticia_Voto(Noticia_Voto noticia_Voto)
        {
            base.AddObject("Noticia_Voto", noticia_Voto);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Usuario EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUsuario(Usuario usuario)
        {
            base.AddObject("Usuario", usuario);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Noticia_Visita EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToNoticia_Visita(Noticia_Visita noticia_Visita)
        {
            base.AddObject("Noticia_Visita", noticia_Visita);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Noticia_Archivo EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToNoticia_Archivo(Noticia_Archivo noticia_Archivo)
        {
            base.AddObject("Noticia_Archivo", noticia_Archivo);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Elemento EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToElemento(Elemento elemento)
        {
            base.AddObject("Elemento", elemento);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Elemento_Detalle EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToElemento_Detalle(Elemento_Detalle elemento_Detalle)
        {
            base.AddObject("Elemento_Detalle", elemento_Detalle);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Elemento_Detalle_Imagen EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToElemento_Detalle_Imagen(Elemento_Detalle_Imagen elemento_Detalle_Imagen)
        {
            base.AddObject("Elemento_Detalle_Imagen", elemento_Detalle_Imagen);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Seccion EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSeccion(Seccion seccion)
        {
            base.AddObject("Seccion", seccion);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the Seccion_Categoria EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSeccion_Categoria(Seccion_Categoria seccion_Categoria)
        {
            base.AddObject("Seccion_Categoria", seccion_Categoria);
        }

        #endregion

    }
}

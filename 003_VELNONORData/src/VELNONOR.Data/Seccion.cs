/*
 * Holds one Seccion row for the Entity Framework ObjectContext API. It carries a decimal key,
 * required decimal ID_Barrio and ID_Usuario, optional Nombre, Fecha and Eliminada, links to one
 * Barrio and one Usuario, and a collection of Seccion_Categoria. Each scalar setter wraps its
 * field write in ReportPropertyChanging and ReportPropertyChanged so an attached context can track
 * edits. Links are looked up in the inherited RelationshipManager by association and role name.
 * The collection uses the same association, FK_Seccion_Categoria_Seccion, as
 * Seccion_Categoria.Seccion, so the two classes hold opposite ends of one relationship, and
 * DataContract IsReference=true lets serialization keep that back-pointing cycle as shared
 * references.
 */
namespace VELNONOR.Data
{
    #region Biblioteca de espacios de nombres
    
    using System;
    using System.ComponentModel;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    #endregion
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="VELNONORModel", Name="Seccion")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Seccion : EntityObject
    {
        #region Método de fábrica
        
        /// <summary>
        /// Crear un nuevo objeto Seccion.
        /// </summary>
        /// <param name="id">Valor inicial de la propiedad ID.</param>
        /// <param name="iD_Barrio">Valor inicial de la propiedad ID_Barrio.</param>
        /// <param name="iD_Usuario">Valor inicial de la propiedad ID_Usuario.</param>
        public static Seccion CreateSeccion(global::System.Decimal id, global::System.Decimal iD_Barrio, global::System.Decimal iD_Usuario)
        {
            // The factory takes exactly the three properties declared IsNullable=false. For
            // instance, CreateSeccion(5, 2, 7) yields ID 5, ID_Barrio 2 and ID_Usuario 7, leaves
            // Nombre, Fecha and Eliminada null, and sets no navigation property.
            Seccion seccion = new Seccion();
            seccion.ID = id;
            seccion.ID_Barrio = iD_Barrio;
            seccion.ID_Usuario = iD_Usuario;
            return seccion;
        }
        #endregion
        #region Propiedades primitivas
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Only the key setter compares before reporting. Reassigning the current ID on a
                // tracked Seccion therefore does not run into EF's refusal to change a key.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Decimal _ID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal ID_Barrio
        {
            get
            {
                return _ID_Barrio;
            }
            set
            {
                // ID_Barrio is a plain decimal, so it can never be null and holds 0 until
                // assigned. The setter reports even when the value is unchanged.
                ReportPropertyChanging("ID_Barrio");
                _ID_Barrio = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID_Barrio");
            }
        }
        private global::System.Decimal _ID_Barrio;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal ID_Usuario
        {
            get
            {
                return _ID_Usuario;
            }
            set
            {
                ReportPropertyChanging("ID_Usuario");
                _ID_Usuario = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID_Usuario");
            }
        }
        private global::System.Decimal _ID_Usuario;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Nombre
        {
            get
            {
                return _Nombre;
            }
            set
            {
                ReportPropertyChanging("Nombre");
                // The true argument tells SetValidValue that null is allowed, matching
                // IsNullable=true; with false, a null Nombre would throw.
                _Nombre = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Nombre");
            }
        }
        private global::System.String _Nombre;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> Fecha
        {
            get
            {
                return _Fecha;
            }
            set
            {
                ReportPropertyChanging("Fecha");
                _Fecha = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Fecha");
            }
        }
        private Nullable<global::System.DateTime> _Fecha;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Eliminada
        {
            get
            {
                return _Eliminada;
            }
            set
            {
                ReportPropertyChanging("Eliminada");
                // The setter accepts any string or null for Eliminada, and nothing in this class
                // reads it to filter or hide a Seccion.
                _Eliminada = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Eliminada");
            }
        }
        private global::System.String _Eliminada;

        #endregion

        #region Propiedades de navegación
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("VELNONORModel", "FK_Seccion_Barrio", "Barrio")]
        public Barrio Barrio
        {
            get
            {
                // Returns the Barrio held by the EntityReference for FK_Seccion_Barrio, or null
                // when none is related; the ID_Barrio scalar is not consulted here.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Barrio>("VELNONORModel.FK_Seccion_Barrio", "Barrio").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Barrio>("VELNONORModel.FK_Seccion_Barrio", "Barrio").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Barrio> BarrioReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Barrio>("VELNONORModel.FK_Seccion_Barrio", "Barrio");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Barrio>("VELNONORModel.FK_Seccion_Barrio", "Barrio", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("VELNONORModel", "FK_Seccion_Categoria_Seccion", "Seccion_Categoria")]
        public EntityCollection<Seccion_Categoria> Seccion_Categoria
        {
            get
            {
                // GetRelatedCollection returns the EntityCollection for
                // FK_Seccion_Categoria_Seccion with Seccion_Categoria as the target role. Adding
                // or removing items through it changes the relationship in the
                // RelationshipManager.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Seccion_Categoria>("VELNONORModel.FK_Seccion_Categoria_Seccion", "Seccion_Categoria");
            }
            set
            {
                // Null is ignored and a non-null collection is passed to
                // InitializeRelatedCollection, so the property cannot be cleared by assigning
                // null.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Seccion_Categoria>("VELNONORModel.FK_Seccion_Categoria_Seccion", "Seccion_Categoria", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("VELNONORModel", "FK_Seccion_Usuario", "Usuario")]
        public Usuario Usuario
        {
            get
            {
                // Usuario here uses FK_Seccion_Usuario, a different association from the one
                // Seccion_Categoria uses for its own Usuario.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Usuario>("VELNONORModel.FK_Seccion_Usuario", "Usuario").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Usuario>("VELNONORModel.FK_Seccion_Usuario", "Usuario").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Usuario> UsuarioReference
        {
            get
            {
                // Both Usuario members have to name the same association and role so they read and
                // write one EntityReference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Usuario>("VELNONORModel.FK_Seccion_Usuario", "Usuario");
            }
            set
            {
                // Null assignments are ignored, as with BarrioReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Usuario>("VELNONORModel.FK_Seccion_Usuario", "Usuario", value);
                }
            }
        }

        #endregion
    }
}

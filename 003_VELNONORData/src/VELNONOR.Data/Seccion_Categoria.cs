/*
 * Holds one Seccion_Categoria row for the Entity Framework ObjectContext API, linked to one
 * Seccion and one Usuario and holding a collection of Elemento. Its scalars are a decimal key,
 * required ID_Seccion and ID_Usuario, and optional Nombre, Fecha and Eliminada, each reported to
 * the change tracker around its field write. Relationship members keep no state of their own and
 * instead look up the inherited RelationshipManager by association and role name. The Seccion link
 * and the Seccion_Categoria collection on Seccion are the two ends of the one association
 * FK_Seccion_Categoria_Seccion.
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
    [EdmEntityTypeAttribute(NamespaceName="VELNONORModel", Name="Seccion_Categoria")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Seccion_Categoria : EntityObject
    {
        #region Método de fábrica
        
        /// <summary>
        /// Crear un nuevo objeto Seccion_Categoria.
        /// </summary>
        /// <param name="id">Valor inicial de la propiedad ID.</param>
        /// <param name="iD_Seccion">Valor inicial de la propiedad ID_Seccion.</param>
        /// <param name="iD_Usuario">Valor inicial de la propiedad ID_Usuario.</param>
        public static Seccion_Categoria CreateSeccion_Categoria(global::System.Decimal id, global::System.Decimal iD_Seccion, global::System.Decimal iD_Usuario)
        {
            // As with the other factories, the arguments match the properties declared
            // IsNullable=false. CreateSeccion_Categoria(3, 5, 7) gives ID 3, ID_Seccion 5 and
            // ID_Usuario 7, and the factory sets no navigation property.
            Seccion_Categoria seccion_Categoria = new Seccion_Categoria();
            seccion_Categoria.ID = id;
            seccion_Categoria.ID_Seccion = iD_Seccion;
            seccion_Categoria.ID_Usuario = iD_Usuario;
            return seccion_Categoria;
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
                // The equality test lets the same key be written twice without a report, which
                // matters once EF tracks the object and rejects key changes.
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
        public global::System.Decimal ID_Seccion
        {
            get
            {
                return _ID_Seccion;
            }
            set
            {
                // ID_Seccion is reported on every write, even an unchanged one. This class does
                // not keep it in step with the Seccion navigation property, since the two are
                // stored and reported separately.
                ReportPropertyChanging("ID_Seccion");
                _ID_Seccion = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID_Seccion");
            }
        }
        private global::System.Decimal _ID_Seccion;
        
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
                // ID_Usuario is non-nullable, so the 0 it holds after construction stays until the
                // factory or a caller writes another value.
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
                // The true flag allows a null Nombre, in line with IsNullable=true on the
                // attribute; a non-null string is stored as given.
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
                // Eliminada is a string column like Nombre and is stored without any check on its
                // content.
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
        [EdmRelationshipNavigationPropertyAttribute("VELNONORModel", "FK_Elemento_Seccion_Categoria", "Elemento")]
        public EntityCollection<Elemento> Elemento
        {
            get
            {
                // Returns the EntityCollection of Elemento for FK_Elemento_Seccion_Categoria. The
                // association name here has to equal the one in this property's attribute.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Elemento>("VELNONORModel.FK_Elemento_Seccion_Categoria", "Elemento");
            }
            set
            {
                // Only a non-null collection is initialized, and assigning null leaves the current
                // collection unchanged.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Elemento>("VELNONORModel.FK_Elemento_Seccion_Categoria", "Elemento", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("VELNONORModel", "FK_Seccion_Categoria_Seccion", "Seccion")]
        public Seccion Seccion
        {
            get
            {
                // Reads the far end of FK_Seccion_Categoria_Seccion, the association
                // Seccion.Seccion_Categoria uses with the roles swapped. It returns null when no
                // Seccion is related.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Seccion>("VELNONORModel.FK_Seccion_Categoria_Seccion", "Seccion").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Seccion>("VELNONORModel.FK_Seccion_Categoria_Seccion", "Seccion").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Seccion> SeccionReference
        {
            get
            {
                // Uses the same association and role as the Seccion property, giving access to the
                // EntityReference object itself.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Seccion>("VELNONORModel.FK_Seccion_Categoria_Seccion", "Seccion");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Seccion>("VELNONORModel.FK_Seccion_Categoria_Seccion", "Seccion", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("VELNONORModel", "FK_Seccion_Categoria_Usuario", "Usuario")]
        public Usuario Usuario
        {
            get
            {
                // FK_Seccion_Categoria_Usuario is separate from FK_Seccion_Usuario, and nothing
                // here ties them together, so this Usuario can differ from the Usuario of the
                // related Seccion.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Usuario>("VELNONORModel.FK_Seccion_Categoria_Usuario", "Usuario").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Usuario>("VELNONORModel.FK_Seccion_Categoria_Usuario", "Usuario").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Usuario>("VELNONORModel.FK_Seccion_Categoria_Usuario", "Usuario");
            }
            set
            {
                // Null is ignored here too, and only a non-null reference is initialized.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Usuario>("VELNONORModel.FK_Seccion_Categoria_Usuario", "Usuario", value);
                }
            }
        }

        #endregion
    }
}

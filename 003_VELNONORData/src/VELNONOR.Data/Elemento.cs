/*
 * Defines the Elemento entity of the VELNONORModel: a decimal key, two more non-nullable decimals,
 * several nullable strings, an optional image byte array with a separate name column, and an
 * optional date. Each scalar setter reports the change to the tracking context around the write
 * and validates the value through StructuralObject. Relationships are not kept in fields: a
 * collection of Elemento_Detalle and single references to Seccion_Categoria and Usuario are
 * resolved by association name through the entity's RelationshipManager. Each single reference is
 * exposed twice, as the related object and as its EntityReference wrapper, and both read the same
 * relationship end.
 */
namespace VELNONOR.Data
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    /// <summary>
    /// Same serialization setup as Barrio: a reference-preserving data contract plus
    /// [Serializable], mapped to the Elemento model type.
    /// </summary>
    [DataContract(IsReference=true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="VELNONORModel", Name="Elemento")]
    public class Elemento : EntityObject
    {
        /// <summary>
        /// Fills exactly the three non-nullable properties. An Elemento built any other way keeps
        /// decimal's default of 0 in each of them until the caller assigns them.
        /// </summary>
        public static Elemento CreateElemento(decimal id, decimal iD_SeccionCategoria, decimal iD_Usuario)
        {
            Elemento elemento = new Elemento();
            elemento.ID = id;
            elemento.ID_SeccionCategoria = iD_SeccionCategoria;
            elemento.ID_Usuario = iD_Usuario;
            return elemento;
        }

        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // The key setter skips equal values, so only a real key change notifies the
                // context. ID_SeccionCategoria and ID_Usuario below report every assignment.
                if (_ID != value)
                {
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        private decimal _ID;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal ID_SeccionCategoria
        {
            get
            {
                return _ID_SeccionCategoria;
            }
            set
            {
                // This is a plain scalar. Nothing in this class ties it to the Seccion_Categoria
                // reference, so setting one here does not update the other.
                ReportPropertyChanging("ID_SeccionCategoria");
                _ID_SeccionCategoria = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID_SeccionCategoria");
            }
        }
        private decimal _ID_SeccionCategoria;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal ID_Usuario
        {
            get
            {
                return _ID_Usuario;
            }
            set
            {
                // Same rules as ID_SeccionCategoria. The Usuario reference below is resolved
                // separately through the RelationshipManager.
                ReportPropertyChanging("ID_Usuario");
                _ID_Usuario = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID_Usuario");
            }
        }
        private decimal _ID_Usuario;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Nombre
        {
            get
            {
                return _Nombre;
            }
            set
            {
                ReportPropertyChanging("Nombre");
                _Nombre = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Nombre");
            }
        }
        private string _Nombre;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Telefono
        {
            get
            {
                return _Telefono;
            }
            set
            {
                ReportPropertyChanging("Telefono");
                // Stored as free text. The only check is SetValidValue's nullable rule, so null
                // and any string are accepted.
                _Telefono = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Telefono");
            }
        }
        private string _Telefono;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Comuna
        {
            get
            {
                return _Comuna;
            }
            set
            {
                ReportPropertyChanging("Comuna");
                _Comuna = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Comuna");
            }
        }
        private string _Comuna;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Byte[] Imagen
        {
            get
            {
                // Unlike the other getters, this one reads the field through
                // StructuralObject.GetValidValue instead of returning it directly; this is the
                // helper the model uses for binary values.
                return StructuralObject.GetValidValue(_Imagen);
            }
            set
            {
                ReportPropertyChanging("Imagen");
                // Goes through the nullable overload, so null clears the image. NombreImagen is a
                // separate column and is not changed by this setter.
                _Imagen = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Imagen");
            }
        }
        private global::System.Byte[] _Imagen;
    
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
                // A nullable DateTime: null is valid, and nothing in this class assigns a date
                // when the entity is created.
                _Fecha = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Fecha");
            }
        }
        private Nullable<global::System.DateTime> _Fecha;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Eliminada
        {
            get
            {
                return _Eliminada;
            }
            set
            {
                ReportPropertyChanging("Eliminada");
                // Typed as a string rather than a boolean, so any text, including null, is
                // accepted.
                _Eliminada = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Eliminada");
            }
        }
        private string _Eliminada;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string NombreImagen
        {
            get
            {
                return _NombreImagen;
            }
            set
            {
                ReportPropertyChanging("NombreImagen");
                _NombreImagen = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("NombreImagen");
            }
        }
        private string _NombreImagen;

        #endregion

    
        #region Navigation Properties
    
        [DataMemberAttribute()]
        [XmlIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("VELNONORModel", "FK_Elemento_Detalle_Elemento", "Elemento_Detalle")]
        [SoapIgnore()]
        public EntityCollection<Elemento_Detalle> Elemento_Detalle
        {
            get
            {
                // Returns the detail collection for FK_Elemento_Detalle_Elemento from the
                // RelationshipManager on each read. With lazy loading on in VELNONOREntities, the
                // first read on an attached entity may load it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Elemento_Detalle>("VELNONORModel.FK_Elemento_Detalle_Elemento", "Elemento_Detalle");
            }
            set
            {
                // A null assignment is ignored. A non-null collection is bound through
                // InitializeRelatedCollection, the path taken when a deserialized graph is
                // restored.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Elemento_Detalle>("VELNONORModel.FK_Elemento_Detalle_Elemento", "Elemento_Detalle", value);
                }
            }
        }
    
        [DataMemberAttribute()]
        [XmlIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("VELNONORModel", "FK_Elemento_Seccion_Categoria", "Seccion_Categoria")]
        [SoapIgnore()]
        public Seccion_Categoria Seccion_Categoria
        {
            get
            {
                // Returns the Value of the reference end. It is null when no related entity is
                // attached or loaded, unless lazy loading fetches it on access.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Seccion_Categoria>("VELNONORModel.FK_Elemento_Seccion_Categoria", "Seccion_Categoria").Value;
            }
            // Assigning through Value changes which Seccion_Categoria is related; assigning null
            // removes the relationship.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Seccion_Categoria>("VELNONORModel.FK_Elemento_Seccion_Categoria", "Seccion_Categoria").Value = value;
            }
        }
        /// <summary>
        /// Browsable(false) hides the wrapper from designers, but DataMember still serializes it.
        /// It gives access to Load and EntityKey when the relation must be loaded or inspected
        /// explicitly.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Seccion_Categoria> Seccion_CategoriaReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Seccion_Categoria>("VELNONORModel.FK_Elemento_Seccion_Categoria", "Seccion_Categoria");
            }
            set
            {
                // As with the collections, a null wrapper is ignored and a non-null one is
                // installed with InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Seccion_Categoria>("VELNONORModel.FK_Elemento_Seccion_Categoria", "Seccion_Categoria", value);
                }
            }
        }
    
        [DataMemberAttribute()]
        [XmlIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("VELNONORModel", "FK_Elemento_Usuario", "Usuario")]
        [SoapIgnore()]
        public Usuario Usuario
        {
            get
            {
                // Same single-reference pattern as Seccion_Categoria, bound to the
                // FK_Elemento_Usuario association and the Usuario role.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Usuario>("VELNONORModel.FK_Elemento_Usuario", "Usuario").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Usuario>("VELNONORModel.FK_Elemento_Usuario", "Usuario").Value = value;
            }
        }
        /// <summary>
        /// Wrapper for the Usuario end, mirroring Seccion_CategoriaReference.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Usuario> UsuarioReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Usuario>("VELNONORModel.FK_Elemento_Usuario", "Usuario");
            }
            set
            {
                // A null assignment leaves the existing reference in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Usuario>("VELNONORModel.FK_Elemento_Usuario", "Usuario", value);
                }
            }
        }

        #endregion

    }
}

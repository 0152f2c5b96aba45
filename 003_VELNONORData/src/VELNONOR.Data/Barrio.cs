/*
 * Defines the Barrio entity of an Entity Framework ObjectContext model: a decimal key, two
 * nullable strings, a nullable decimal and seven related collections. Each scalar setter writes
 * its field between ReportPropertyChanging and ReportPropertyChanged, so the tracking context can
 * record the old and new values, and checks the value through StructuralObject.SetValidValue. The
 * collections keep no fields of their own. Each getter and setter asks the entity's
 * RelationshipManager for the end of a named association, so the association and role strings must
 * match the VELNONORModel conceptual model.
 */
namespace VELNONOR.Data
{
    using System;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// IsReference=true makes the data contract serializer write each instance once and refer back
    /// to it later, so a graph that reaches the same entity twice through related collections does
    /// not repeat it. The EdmEntityType attribute binds the class to the Barrio type in the
    /// VELNONORModel namespace.
    /// </summary>
    [DataContract(IsReference=true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="VELNONORModel", Name="Barrio")]
    public class Barrio : EntityObject
    {
        /// <summary>
        /// Builds a new, unattached entity with only the key set, because that is the only
        /// non-nullable property. The other scalars stay null until assigned.
        /// </summary>
        public static Barrio CreateBarrio(decimal id)
        {
            Barrio barrio = new Barrio();
            barrio.ID = id;
            return barrio;
        }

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
                // Only a value that differs is written, so assigning the current key again raises
                // no change notifications. The other setters in this class report every
                // assignment, even an unchanged one.
                if (_ID != value)
                {
                    // The changing notification must come before the field write so the context
                    // still sees the original key value.
                    ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                }
            }
        }
        private decimal _ID;
    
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
                // The true argument marks the column as nullable, so a null name is stored rather
                // than rejected.
                _Nombre = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Nombre");
            }
        }
        private string _Nombre;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string Direccion
        {
            get
            {
                return _Direccion;
            }
            set
            {
                ReportPropertyChanging("Direccion");
                // Same nullable rule as Nombre: null passes validation and is stored as is.
                _Direccion = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Direccion");
            }
        }
        private string _Direccion;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> UsuariosPermitidos
        {
            get
            {
                return _UsuariosPermitidos;
            }
            set
            {
                ReportPropertyChanging("UsuariosPermitidos");
                // The nullable overload accepts null, which leaves the column without a value.
                _UsuariosPermitidos = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UsuariosPermitidos");
            }
        }
        private Nullable<decimal> _UsuariosPermitidos;

        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep this collection out of XML and SOAP serialization, while
        /// DataMember still includes it in data contract serialization.
        /// </summary>
        [DataMemberAttribute()]
        [XmlIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("VELNONORModel", "FK_Noticia_Barrio", "Noticia")]
        [SoapIgnore()]
        public EntityCollection<Noticia> Noticia
        {
            get
            {
                // Returns the collection the RelationshipManager keeps for the FK_Noticia_Barrio
                // association at the Noticia role. VELNONOREntities turns lazy loading on in every
                // constructor, so reading this on an attached entity may query the database.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Noticia>("VELNONORModel.FK_Noticia_Barrio", "Noticia");
            }
            set
            {
                // A null assignment is ignored, so the getter keeps returning the manager's
                // collection. A non-null collection is bound through InitializeRelatedCollection,
                // which lets a serializer restore the collection it built.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Noticia>("VELNONORModel.FK_Noticia_Barrio", "Noticia", value);
                }
            }
        }
    
        [DataMemberAttribute()]
        [XmlIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("VELNONORModel", "FK_Noticia_Comentario_Barrio", "Noticia_Comentario")]
        [SoapIgnore()]
        public EntityCollection<Noticia_Comentario> Noticia_Comentario
        {
            get
            {
                // Same pattern as Noticia, bound to FK_Noticia_Comentario_Barrio. Across the seven
                // collections only the type, association and role strings differ.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Noticia_Comentario>("VELNONORModel.FK_Noticia_Comentario_Barrio", "Noticia_Comentario");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Noticia_Comentario>("VELNONORModel.FK_Noticia_Comentario_Barrio", "Noticia_Comentario", value);
                }
            }
        }
    
        [DataMemberAttribute()]
        [XmlIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("VELNONORModel", "FK_Noticia_Comentario_Voto_Barrio", "Noticia_Comentario_Voto")]
        [SoapIgnore()]
        public EntityCollection<Noticia_Comentario_Voto> Noticia_Comentario_Voto
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Noticia_Comentario_Voto>("VELNONORModel.FK_Noticia_Comentario_Voto_Barrio", "Noticia_Comentario_Voto");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Noticia_Comentario_Voto>("VELNONORModel.FK_Noticia_Comentario_Voto_Barrio", "Noticia_Comentario_Voto", value);
                }
            }
        }
    
        [DataMemberAttribute()]
        [XmlIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("VELNONORModel", "FK_Noticia_Voto_Barrio", "Noticia_Voto")]
        [SoapIgnore()]
        public EntityCollection<Noticia_Voto> Noticia_Voto
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Noticia_Voto>("VELNONORModel.FK_Noticia_Voto_Barrio", "Noticia_Voto");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Noticia_Voto>("VELNONORModel.FK_Noticia_Voto_Barrio", "Noticia_Voto", value);
                }
            }
        }
    
        [DataMemberAttribute()]
        [XmlIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("VELNONORModel", "FK_Usuario_Barrio", "Usuario")]
        [SoapIgnore()]
        public EntityCollection<Usuario> Usuario
        {
            get
            {
                // Collection for the FK_Usuario_Barrio association; it follows the same get and
                // null-ignoring set rules as the others.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Usuario>("VELNONORModel.FK_Usuario_Barrio", "Usuario");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Usuario>("VELNONORModel.FK_Usuario_Barrio", "Usuario", value);
                }
            }
        }
    
        [DataMemberAttribute()]
        [XmlIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("VELNONORModel", "FK_Noticia_Visita_Barrio", "Noticia_Visita")]
        [SoapIgnore()]
        public EntityCollection<Noticia_Visita> Noticia_Visita
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Noticia_Visita>("VELNONORModel.FK_Noticia_Visita_Barrio", "Noticia_Visita");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Noticia_Visita>("VELNONORModel.FK_Noticia_Visita_Barrio", "Noticia_Visita", value);
                }
            }
        }
    
        [DataMemberAttribute()]
        [XmlIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("VELNONORModel", "FK_Seccion_Barrio", "Seccion")]
        [SoapIgnore()]
        public EntityCollection<Seccion> Seccion
        {
            get
            {
                // Last collection, for FK_Seccion_Barrio, with the same pattern.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Seccion>("VELNONORModel.FK_Seccion_Barrio", "Seccion");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Seccion>("VELNONORModel.FK_Seccion_Barrio", "Seccion", value);
                }
            }
        }

        #endregion

    }
}

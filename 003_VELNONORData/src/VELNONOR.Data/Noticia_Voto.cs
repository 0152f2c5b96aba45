/*
 * Holds one Noticia_Voto row for the Entity Framework ObjectContext API. It carries a decimal key,
 * nullable decimal values for ID_Barrio, ID_Usuario, ID_Noticia and Voto, a nullable Fecha, and
 * single-valued links to Barrio, Noticia and Usuario. Scalar setters store into private fields
 * between ReportPropertyChanging and ReportPropertyChanged, which feed the change tracker of any
 * context the object is attached to. Navigation properties keep no fields of their own: each asks
 * the RelationshipManager inherited from EntityObject for an EntityReference named by association
 * and role, so a navigation property and its Reference twin share one relationship state.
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
    [EdmEntityTypeAttribute(NamespaceName="VELNONORModel", Name="Noticia_Voto")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Noticia_Voto : EntityObject
    {
        #region Método de fábrica
        
        /// <summary>
        /// Crear un nuevo objeto Noticia_Voto.
        /// </summary>
        /// <param name="id">Valor inicial de la propiedad ID.</param>
        public static Noticia_Voto CreateNoticia_Voto(global::System.Decimal id)
        {
            // Only ID is required because it is the one property declared IsNullable=false, and
            // everything else stays null. For example, CreateNoticia_Voto(12) returns an object
            // with ID 12 and null Voto, Fecha, ID_Barrio, ID_Usuario and ID_Noticia. Assigning
            // through the property rather than the field still runs the change reporting.
            Noticia_Voto noticia_Voto = new Noticia_Voto();
            noticia_Voto.ID = id;
            return noticia_Voto;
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
                // The guard skips reporting when the key is given its current value. EF rejects a
                // key change on an entity it already tracks, so writing the same ID to an attached
                // object does nothing, while a different value still reaches
                // ReportPropertyChanging.
                if (_ID != value)
                {
                    // The Changing and Changed calls bracket the write so the tracker sees the
                    // property before and after it; writing the field outside them would leave the
                    // change unreported.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> ID_Barrio
        {
            get
            {
                return _ID_Barrio;
            }
            set
            {
                // Unlike the ID setter, this one has no equality check, so every assignment is
                // reported, including the same value or null.
                ReportPropertyChanging("ID_Barrio");
                _ID_Barrio = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID_Barrio");
            }
        }
        private Nullable<global::System.Decimal> _ID_Barrio;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> ID_Usuario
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
        private Nullable<global::System.Decimal> _ID_Usuario;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> ID_Noticia
        {
            get
            {
                return _ID_Noticia;
            }
            set
            {
                ReportPropertyChanging("ID_Noticia");
                _ID_Noticia = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID_Noticia");
            }
        }
        private Nullable<global::System.Decimal> _ID_Noticia;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> Voto
        {
            get
            {
                return _Voto;
            }
            set
            {
                ReportPropertyChanging("Voto");
                // Voto accepts any decimal or null, and this class checks no range or sign, so any
                // limit has to be enforced by callers.
                _Voto = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Voto");
            }
        }
        private Nullable<global::System.Decimal> _Voto;
        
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
                // The DateTime is stored as given, Kind included; no time-zone conversion happens
                // in this class.
                _Fecha = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Fecha");
            }
        }
        private Nullable<global::System.DateTime> _Fecha;

        #endregion

        #region Propiedades de navegación
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("VELNONORModel", "FK_Noticia_Voto_Barrio", "Barrio")]
        public Barrio Barrio
        {
            get
            {
                // Reads through the EntityReference for association FK_Noticia_Voto_Barrio and
                // role Barrio. Value is the related Barrio held for this entity, or null when
                // there is none.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Barrio>("VELNONORModel.FK_Noticia_Voto_Barrio", "Barrio").Value;
            }
            // Assigning a Barrio or null updates the relationship inside the RelationshipManager,
            // not a field here, so the change is seen through BarrioReference as well.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Barrio>("VELNONORModel.FK_Noticia_Voto_Barrio", "Barrio").Value = value;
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
                // Returns the same EntityReference the Barrio property uses, giving access to the
                // reference object itself rather than only its Value. The association and role
                // strings have to stay identical to the attribute on Barrio.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Barrio>("VELNONORModel.FK_Noticia_Voto_Barrio", "Barrio");
            }
            set
            {
                // A null assignment is ignored and leaves the current reference in place. Only a
                // non-null EntityReference is passed to InitializeRelatedReference to become this
                // entity's reference for the association.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Barrio>("VELNONORModel.FK_Noticia_Voto_Barrio", "Barrio", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("VELNONORModel", "FK_Noticia_Voto_Noticia", "Noticia")]
        public Noticia Noticia
        {
            get
            {
                // Role Noticia names the far end of FK_Noticia_Voto_Noticia, so the result is at
                // most one Noticia, or null when none is related.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Noticia>("VELNONORModel.FK_Noticia_Voto_Noticia", "Noticia").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Noticia>("VELNONORModel.FK_Noticia_Voto_Noticia", "Noticia").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Noticia> NoticiaReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Noticia>("VELNONORModel.FK_Noticia_Voto_Noticia", "Noticia");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Noticia>("VELNONORModel.FK_Noticia_Voto_Noticia", "Noticia", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("VELNONORModel", "FK_Noticia_Voto_Usuario", "Usuario")]
        public Usuario Usuario
        {
            get
            {
                // Usuario and ID_Usuario are held separately in this class, and nothing here
                // copies one into the other.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Usuario>("VELNONORModel.FK_Noticia_Voto_Usuario", "Usuario").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Usuario>("VELNONORModel.FK_Noticia_Voto_Usuario", "Usuario").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Usuario>("VELNONORModel.FK_Noticia_Voto_Usuario", "Usuario");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Usuario>("VELNONORModel.FK_Noticia_Voto_Usuario", "Usuario", value);
                }
            }
        }

        #endregion
    }
}

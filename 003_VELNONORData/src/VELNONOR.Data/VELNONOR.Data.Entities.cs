/*
 * Entity Framework ObjectContext entity classes for the VELNONORModel conceptual model: detail
 * records tied to an element and a user, the images of those details, news items, and files
 * attached to news items. Each class derives from EntityObject. Its scalar properties keep their
 * values in private fields, pass them through StructuralObject.SetValidValue, and surround each
 * recorded write with ReportPropertyChanging and ReportPropertyChanged so that a context tracking
 * the entity sees the edit. Navigation properties hold no state of their own; they fetch a
 * reference or collection from the entity's RelationshipManager by association and role name, so
 * both ends of an association such as FK_Noticia_Archivo_Noticia share one link. Static Create
 * methods build a detached instance with only its non-nullable scalars set.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace VELNONOR.Data
{
#region Entities

#region Elemento_Detalle
/// <summary>
/// <para>No Metadata Documentation available.</para>
/// </summary>
[EdmEntityTypeAttribute(NamespaceName="VELNONORModel", Name="Elemento_Detalle")]
[Serializable()]
[DataContractAttribute(IsReference=true)]
public class Elemento_Detalle : EntityObject
{
    #region Factory Method

    /// <summary>
    /// Create a new Elemento_Detalle object.
    /// </summary>
    /// <param name="id">Initial value of the ID property.</param>
    /// <param name="iD_Elemento">Initial value of the ID_Elemento property.</param>
    /// <param name="iD_Usuario">Initial value of the ID_Usuario property.</param>
    public static Elemento_Detalle CreateElemento_Detalle(global::System.Decimal id, global::System.Decimal iD_Elemento, global::System.Decimal iD_Usuario)
    {
        // Only the three non-nullable columns are filled in. For example,
        // CreateElemento_Detalle(10, 3, 7) gives ID 10, ID_Elemento 3 and ID_Usuario 7, while
        // Titulo, Detalle, Fecha, Evaluacion and Eliminada stay null and no related Elemento or
        // Usuario is set. The new object belongs to no context until a caller adds it.
        Elemento_Detalle elemento_Detalle = new Elemento_Detalle();
        // A fresh instance holds an ID of 0, so passing id 0 is skipped by the equality guard in
        // the ID setter; any other id goes through the change reports.
        elemento_Detalle.ID = id;
        elemento_Detalle.ID_Elemento = iD_Elemento;
        elemento_Detalle.ID_Usuario = iD_Usuario;
        return elemento_Detalle;
    }

    #endregion

    #region Primitive Properties

    /// <summary>
    /// <para>No Metadata Documentation available.</para>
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
            // The key setter reports a change only when the value actually differs, so assigning
            // the current key again raises no notifications. The other scalar setters in this file
            // have no such check.
            if (_ID != value)
            {
                // The changing report must come before the field is overwritten so the tracker can
                // still read the old value; ReportPropertyChanged after the write then records the
                // new one.
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
            }
        }
    }
    /// <summary>
    /// Backing field for the entity key; it is 0 until ID is assigned.
    /// </summary>
    private global::System.Decimal _ID;
    /// <summary>
    /// Backing field for ID_Elemento, declared ahead of its property; being a non-nullable decimal
    /// it defaults to 0.
    /// </summary>
    private global::System.Decimal _ID_Elemento;

    /// <summary>
    /// <para>No Metadata Documentation available.</para>
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [DataMemberAttribute()]
    public global::System.Decimal ID_Elemento
    {
        get
        {
            return _ID_Elemento;
        }
        set
        {
            // There is no equality check here, so each assignment raises both notifications, even
            // when the value is unchanged.
            ReportPropertyChanging("ID_Elemento");
            // Only the raw column value is stored; the Elemento navigation property is reached
            // separately through the RelationshipManager and is not touched by this setter.
            _ID_Elemento = StructuralObject.SetValidValue(value);
            ReportPropertyChanged("ID_Elemento");
        }
    }
    /// <summary>
    /// Backing field for ID_Usuario; non-nullable, so it defaults to 0 rather than null.
    /// </summary>
    private global::System.Decimal _ID_Usuario;

    /// <summary>
    /// <para>No Metadata Documentation available.</para>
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
            // Like ID_Elemento, this setter reports on every assignment, whether or not the value
            // changed.
            ReportPropertyChanging("ID_Usuario");
            _ID_Usuario = StructuralObject.SetValidValue(value);
            ReportPropertyChanged("ID_Usuario");
        }
    }
    /// <summary>
    /// Backing field for Titulo; null until a title is assigned, which matches IsNullable=true on
    /// the property.
    /// </summary>
    private string _Titulo;

    /// <summary>
    /// <para>No Metadata Documentation available.</para>
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public string Titulo
    {
        get
        {
            return _Titulo;
        }
        set
        {
            ReportPropertyChanging("Titulo");
            // The true argument tells SetValidValue that null is an allowed value, matching the
            // IsNullable=true attribute; passing false would make it reject null.
            _Titulo = StructuralObject.SetValidValue(value, true);
            ReportPropertyChanged("Titulo");
        }
    }
    /// <summary>
    /// Backing field for Detalle; null until assigned.
    /// </summary>
    private string _Detalle;

    /// <summary>
    /// <para>No Metadata Documentation available.</para>
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public string Detalle
    {
        get
        {
            return _Detalle;
        }
        set
        {
            ReportPropertyChanging("Detalle");
            // Null is accepted here for the same reason as Titulo: the second argument marks the
            // column nullable.
            _Detalle = StructuralObject.SetValidValue(value, true);
            ReportPropertyChanged("Detalle");
        }
    }
    /// <summary>
    /// Backing field for Fecha; as a Nullable&lt;DateTime&gt; it starts as null, meaning no date
    /// stored.
    /// </summary>
    private Nullable<global::System.DateTime> _Fecha;

    /// <summary>
    /// <para>No Metadata Documentation available.</para>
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
            // The SetValidValue overload for a nullable value type takes no nullability flag,
            // because the type itself already allows null.
            _Fecha = StructuralObject.SetValidValue(value);
            ReportPropertyChanged("Fecha");
        }
    }
    /// <summary>
    /// Backing field for Evaluacion, a nullable decimal that starts as null.
    /// </summary>
    private Nullable<global::System.Decimal> _Evaluacion;

    /// <summary>
    /// <para>No Metadata Documentation available.</para>
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public Nullable<global::System.Decimal> Evaluacion
    {
        get
        {
            return _Evaluacion;
        }
        set
        {
            ReportPropertyChanging("Evaluacion");
            // Evaluacion accepts null or any decimal; no range is enforced in this setter.
            _Evaluacion = StructuralObject.SetValidValue(value);
            ReportPropertyChanged("Evaluacion");
        }
    }
    /// <summary>
    /// Backing field for Eliminada, which is stored as a nullable string rather than a bool.
    /// </summary>
    private string _Eliminada;

    /// <summary>
    /// <para>No Metadata Documentation available.</para>
    /// </summary>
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
            // Any string, or null, is accepted; the setter places no limit on which text values
            // may be stored.
            _Eliminada = StructuralObject.SetValidValue(value, true);
            ReportPropertyChanged("Eliminada");
        }
    }

    #endregion

    #region Navigation Properties

    /// <summary>
    /// <para>No Metadata Documentation available.</para>
    /// </summary>
    [XmlIgnoreAttribute()]
    [SoapIgnoreAttribute()]
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("VELNONORModel", "FK_Elemento_Detalle_Elemento", "Elemento")]
    public Elemento Elemento
    {
        get
        {
            // Reads the Value of the EntityReference for the FK_Elemento_Detalle_Elemento
            // association; it is null when no Elemento is attached to that reference in memory.
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Elemento>("VELNONORModel.FK_Elemento_Detalle_Elemento", "Elemento").Value;
        }
        // Assigning null removes the link and assigning an Elemento creates it, through the same
        // EntityReference object that ElementoReference returns.
        set
        {
            ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Elemento>("VELNONORModel.FK_Elemento_Detalle_Elemento", "Elemento").Value = value;
        }
    }
    /// <summary>
    /// <para>No Metadata Documentation available.</para>
    /// </summary>
    [BrowsableAttribute(false)]
    [DataMemberAttribute()]
    public EntityReference<Elemento> ElementoReference
    {
        get
        {
            // Returns the EntityReference itself rather than its target, which gives callers
            // access to members such as Load and EntityKey.
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Elemento>("VELNONORModel.FK_Elemento_Detalle_Elemento", "Elemento");
        }
        set
        {
            // A null assignment is ignored and leaves the existing reference in place; a non-null
            // reference, such as one produced by DataContract deserialization, is bound to this
            // association and role.
            if ((value != null))
            {
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Elemento>("VELNONORModel.FK_Elemento_Detalle_Elemento", "Elemento", value);
            }
        }
    }

    /// <summary>
    /// <para>No Metadata Documentation available.</para>
    /// </summary>
    [XmlIgnoreAttribute()]
    [SoapIgnoreAttribute()]
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("VELNONORModel", "FK_Elemento_Detalle_Imagen_Elemento_Detalle", "Elemento_Detalle_Imagen")]
    public EntityCollection<Elemento_Detalle_Imagen> Elemento_Detalle_Imagen
    {
        // Returns the live EntityCollection for this detail's images; adding or removing an
        // Elemento_Detalle_Imagen here changes the relationship, and the image's Elemento_Detalle
        // reference is the other end of the same association.
        get
        {
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Elemento_Detalle_Imagen>("VELNONORModel.FK_Elemento_Detalle_Imagen_Elemento_Detalle", "Elemento_Detalle_Imagen");
        }
        set
        {
            // As with the reference setters, null is ignored, so the collection can't be cleared
            // by assigning null to the property.
            if ((value != null))
            {
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Elemento_Detalle_Imagen>("VELNONORModel.FK_Elemento_Detalle_Imagen_Elemento_Detalle", "Elemento_Detalle_Imagen", value);
            }
        }
    }

    /// <summary>
    /// <para>No Metadata Documentation available.</para>
    /// </summary>
    [XmlIgnoreAttribute()]
    [SoapIgnoreAttribute()]
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("VELNONORModel", "FK_Elemento_Detalle_Usuario", "Usuario")]
    public Usuario Usuario
    {
        get
        {
            // Follows FK_Elemento_Detalle_Usuario to the related Usuario, returning null when none
            // is attached.
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Usuario>("VELNONORModel.FK_Elemento_Detalle_Usuario", "Usuario").Value;
        }
        set
        {
            ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Usuario>("VELNONORModel.FK_Elemento_Detalle_Usuario", "Usuario").Value = value;
        }
    }
    /// <summary>
    /// <para>No Metadata Documentation available.</para>
    /// </summary>
    [BrowsableAttribute(false)]
    [DataMemberAttribute()]
    public EntityReference<Usuario> UsuarioReference
    {
        get
        {
            // Exposes the EntityReference behind Usuario so callers can load it or read its key.
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Usuario>("VELNONORModel.FK_Elemento_Detalle_Usuario", "Usuario");
        }
        set
        {
            // Null is ignored; only a non-nullable reference object is bound to the
            // FK_Elemento_Detalle_Usuario association.
            if ((value != null))
            {
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Usuario>("VELNONORModel.FK_Elemento_Detalle_Usuario", "Usuario", value);
            }
        }
    }

    #endregion
}

#endregion

#region Elemento_Detalle_Imagen
/// <summary>
/// <para>No Metadata Documentation available.</para>
/// </summary>
[EdmEntityTypeAttribute(NamespaceName="VELNONORModel", Name="Elemento_Detalle_Imagen")]
[Serializable()]
[DataContractAttribute(IsReference=true)]
public class Elemento_Detalle_Imagen : EntityObject
{
    #region Factory Method

    /// <summary>
    /// Create a new Elemento_Detalle_Imagen object.
    /// </summary>
    /// <param name="id">Initial value of the ID property.</param>
    /// <param name="iD_ElementoDetalle">Initial value of the ID_ElementoDetalle property.</param>
    public static Elemento_Detalle_Imagen CreateElemento_Detalle_Imagen(global::System.Decimal id, global::System.Decimal iD_ElementoDetalle)
    {
        // Only the key and parent id are required. For example, CreateElemento_Detalle_Imagen(4,
        // 10) gives ID 4 and ID_ElementoDetalle 10, with Nombre and Imagen left null.
        Elemento_Detalle_Imagen elemento_Detalle_Imagen = new Elemento_Detalle_Imagen();
        elemento_Detalle_Imagen.ID = id;
        elemento_Detalle_Imagen.ID_ElementoDetalle = iD_ElementoDetalle;
        return elemento_Detalle_Imagen;
    }

    #endregion

    #region Primitive Properties

    /// <summary>
    /// <para>No Metadata Documentation available.</para>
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
            // The same equality guard as the other keys: setting the current ID again does
            // nothing.
            if (_ID != value)
            {
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
            }
        }
    }
    /// <summary>
    /// Backing field for the image key; 0 until ID is assigned.
    /// </summary>
    private global::System.Decimal _ID;
    /// <summary>
    /// Backing field for ID_ElementoDetalle, the non-nullable parent id; it defaults to 0.
    /// </summary>
    private global::System.Decimal _ID_ElementoDetalle;

    /// <summary>
    /// <para>No Metadata Documentation available.</para>
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [DataMemberAttribute()]
    public global::System.Decimal ID_ElementoDetalle
    {
        get
        {
            return _ID_ElementoDetalle;
        }
        set
        {
            // Reports on every assignment; setting this column does not by itself change the
            // Elemento_Detalle navigation reference below.
            ReportPropertyChanging("ID_ElementoDetalle");
            _ID_ElementoDetalle = StructuralObject.SetValidValue(value);
            ReportPropertyChanged("ID_ElementoDetalle");
        }
    }
    private string _Nombre;

    /// <summary>
    /// <para>No Metadata Documentation available.</para>
    /// </summary>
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
            // Null is allowed, so an image row may exist without a name.
            _Nombre = StructuralObject.SetValidValue(value, true);
            ReportPropertyChanged("Nombre");
        }
    }
    /// <summary>
    /// Backing field holding the image bytes; null until assigned.
    /// </summary>
    private Byte[] _Imagen;

    /// <summary>
    /// <para>No Metadata Documentation available.</para>
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public Byte[] Imagen
    {
        get
        {
            // Unlike the other getters, the array is passed through StructuralObject.GetValidValue
            // before it is returned. Edits made inside a returned array are never reported with
            // ReportPropertyChanging, so to record a new image, assign a whole array to the
            // setter.
            return StructuralObject.GetValidValue(_Imagen);
        }
        set
        {
            ReportPropertyChanging("Imagen");
            // The true argument lets Imagen be set to null, matching IsNullable=true.
            _Imagen = StructuralObject.SetValidValue(value, true);
            ReportPropertyChanged("Imagen");
        }
    }

    #endregion

    #region Navigation Properties

    /// <summary>
    /// <para>No Metadata Documentation available.</para>
    /// </summary>
    [XmlIgnoreAttribute()]
    [SoapIgnoreAttribute()]
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("VELNONORModel", "FK_Elemento_Detalle_Imagen_Elemento_Detalle", "Elemento_Detalle")]
    public Elemento_Detalle Elemento_Detalle
    {
        get
        {
            // Follows FK_Elemento_Detalle_Imagen_Elemento_Detalle to the owning detail; this is
            // the reference end of the association whose collection end is
            // Elemento_Detalle.Elemento_Detalle_Imagen.
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Elemento_Detalle>("VELNONORModel.FK_Elemento_Detalle_Imagen_Elemento_Detalle", "Elemento_Detalle").Value;
        }
        set
        {
            ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Elemento_Detalle>("VELNONORModel.FK_Elemento_Detalle_Imagen_Elemento_Detalle", "Elemento_Detalle").Value = value;
        }
    }
    /// <summary>
    /// <para>No Metadata Documentation available.</para>
    /// </summary>
    [BrowsableAttribute(false)]
    [DataMemberAttribute()]
    public EntityReference<Elemento_Detalle> Elemento_DetalleReference
    {
        get
        {
            // Returns the EntityReference for the owning detail, for loading or key inspection.
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Elemento_Detalle>("VELNONORModel.FK_Elemento_Detalle_Imagen_Elemento_Detalle", "Elemento_Detalle");
        }
        set
        {
            // Null is ignored; only an existing reference object is bound to this association.
            if ((value != null))
            {
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Elemento_Detalle>("VELNONORModel.FK_Elemento_Detalle_Imagen_Elemento_Detalle", "Elemento_Detalle", value);
            }
        }
    }

    #endregion
}

#endregion

#region Noticia
/// <summary>
/// <para>No Metadata Documentation available.</para>
/// </summary>
[EdmEntityTypeAttribute(NamespaceName="VELNONORModel", Name="Noticia")]
[Serializable()]
[DataContractAttribute(IsReference=true)]
public class Noticia : EntityObject
{
    #region Factory Method

    /// <summary>
    /// Create a new Noticia object.
    /// </summary>
    /// <param name="id">Initial value of the ID property.</param>
    /// <param name="iD_Barrio">Initial value of the ID_Barrio property.</param>
    /// <param name="iD_Usuario">Initial value of the ID_Usuario property.</param>
    public static Noticia CreateNoticia(global::System.Decimal id, global::System.Decimal iD_Barrio, global::System.Decimal iD_Usuario)
    {
        // Sets the key and the two required foreign key columns. For example, CreateNoticia(1, 5,
        // 7) yields ID 1, ID_Barrio 5 and ID_Usuario 7, with Titulo, Cuerpo, Fecha, Seguridad and
        // Eliminada null and all related collections empty.
        Noticia noticia = new Noticia();
        noticia.ID = id;
        noticia.ID_Barrio = iD_Barrio;
        noticia.ID_Usuario = iD_Usuario;
        return noticia;
    }

    #endregion

    #region Primitive Properties

    /// <summary>
    /// <para>No Metadata Documentation available.</para>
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
            // Keys report only a real change, so reassigning the same ID raises no notifications.
            if (_ID != value)
            {
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
            }
        }
    }
    /// <summary>
    /// Backing field for the news key; 0 until set.
    /// </summary>
    private global::System.Decimal _ID;
    /// <summary>
    /// Backing field for ID_Barrio; non-nullable, so it defaults to 0.
    /// </summary>
    private global::System.Decimal _ID_Barrio;

    /// <summary>
    /// <para>No Metadata Documentation available.</para>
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
            // Stores only the column value; the Barrio navigation property is kept through the
            // RelationshipManager and isn't touched here.
            ReportPropertyChanging("ID_Barrio");
            _ID_Barrio = StructuralObject.SetValidValue(value);
            ReportPropertyChanged("ID_Barrio");
        }
    }
    private global::System.Decimal _ID_Usuario;

    /// <summary>
    /// <para>No Metadata Documentation available.</para>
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
            // Reports on every assignment, with no check that the value changed.
            ReportPropertyChanging("ID_Usuario");
            _ID_Usuario = StructuralObject.SetValidValue(value);
            ReportPropertyChanged("ID_Usuario");
        }
    }
    /// <summary>
    /// Backing field for Titulo; null until assigned.
    /// </summary>
    private string _Titulo;

    /// <summary>
    /// <para>No Metadata Documentation available.</para>
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public string Titulo
    {
        get
        {
            return _Titulo;
        }
        set
        {
            ReportPropertyChanging("Titulo");
            // The true argument lets the title be null, matching IsNullable=true.
            _Titulo = StructuralObject.SetValidValue(value, true);
            ReportPropertyChanged("Titulo");
        }
    }
    /// <summary>
    /// Backing field for Cuerpo; null until assigned.
    /// </summary>
    private string _Cuerpo;

    /// <summary>
    /// <para>No Metadata Documentation available.</para>
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public string Cuerpo
    {
        get
        {
            return _Cuerpo;
        }
        set
        {
            ReportPropertyChanging("Cuerpo");
            // Null is accepted for Cuerpo, as for the other nullable strings.
            _Cuerpo = StructuralObject.SetValidValue(value, true);
            ReportPropertyChanged("Cuerpo");
        }
    }
    /// <summary>
    /// Backing field for Fecha; null until a date is assigned.
    /// </summary>
    private Nullable<global::System.DateTime> _Fecha;

    /// <summary>
    /// <para>No Metadata Documentation available.</para>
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
            // The nullable-type overload needs no nullability flag.
            _Fecha = StructuralObject.SetValidValue(value);
            ReportPropertyChanged("Fecha");
        }
    }
    /// <summary>
    /// Backing field for Seguridad, a nullable string.
    /// </summary>
    private string _Seguridad;

    /// <summary>
    /// <para>No Metadata Documentation available.</para>
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public string Seguridad
    {
        get
        {
            return _Seguridad;
        }
        set
        {
            ReportPropertyChanging("Seguridad");
            // Any string or null is stored; this setter checks no set of allowed values.
            _Seguridad = StructuralObject.SetValidValue(value, true);
            ReportPropertyChanged("Seguridad");
        }
    }
    /// <summary>
    /// Backing field for Eliminada, a nullable string rather than a bool.
    /// </summary>
    private string _Eliminada;

    /// <summary>
    /// <para>No Metadata Documentation available.</para>
    /// </summary>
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
            // Like the Elemento_Detalle version, this accepts any text or null.
            _Eliminada = StructuralObject.SetValidValue(value, true);
            ReportPropertyChanged("Eliminada");
        }
    }

    #endregion

    #region Navigation Properties

    /// <summary>
    /// <para>No Metadata Documentation available.</para>
    /// </summary>
    [XmlIgnoreAttribute()]
    [SoapIgnoreAttribute()]
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("VELNONORModel", "FK_Noticia_Barrio", "Barrio")]
    public Barrio Barrio
    {
        get
        {
            // Follows FK_Noticia_Barrio to the related Barrio, or returns null when none is
            // attached.
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Barrio>("VELNONORModel.FK_Noticia_Barrio", "Barrio").Value;
        }
        set
        {
            ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Barrio>("VELNONORModel.FK_Noticia_Barrio", "Barrio").Value = value;
        }
    }
    /// <summary>
    /// <para>No Metadata Documentation available.</para>
    /// </summary>
    [BrowsableAttribute(false)]
    [DataMemberAttribute()]
    public EntityReference<Barrio> BarrioReference
    {
        get
        {
            // Returns the EntityReference for the Barrio link.
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Barrio>("VELNONORModel.FK_Noticia_Barrio", "Barrio");
        }
        set
        {
            // Null is ignored; a non-null reference is bound to FK_Noticia_Barrio.
            if ((value != null))
            {
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Barrio>("VELNONORModel.FK_Noticia_Barrio", "Barrio", value);
            }
        }
    }

    /// <summary>
    /// <para>No Metadata Documentation available.</para>
    /// </summary>
    [XmlIgnoreAttribute()]
    [SoapIgnoreAttribute()]
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("VELNONORModel", "FK_Noticia_Comentario_Noticia", "Noticia_Comentario")]
    public EntityCollection<Noticia_Comentario> Noticia_Comentario
    {
        get
        {
            // Live collection of comments on this news item; each association and role name is
            // matched by string at run time against the VELNONORModel metadata, so a name changed
            // here must match the model.
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Noticia_Comentario>("VELNONORModel.FK_Noticia_Comentario_Noticia", "Noticia_Comentario");
        }
        set
        {
            // A null value is ignored rather than clearing the collection.
            if ((value != null))
            {
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Noticia_Comentario>("VELNONORModel.FK_Noticia_Comentario_Noticia", "Noticia_Comentario", value);
            }
        }
    }

    /// <summary>
    /// <para>No Metadata Documentation available.</para>
    /// </summary>
    [XmlIgnoreAttribute()]
    [SoapIgnoreAttribute()]
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("VELNONORModel", "FK_Noticia_Comentario_Voto_Noticia", "Noticia_Comentario_Voto")]
    public EntityCollection<Noticia_Comentario_Voto> Noticia_Comentario_Voto
    {
        get
        {
            // Comment votes are linked straight to the news item through their own
            // FK_Noticia_Comentario_Voto_Noticia association, apart from the Noticia_Comentario
            // collection.
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Noticia_Comentario_Voto>("VELNONORModel.FK_Noticia_Comentario_Voto_Noticia", "Noticia_Comentario_Voto");
        }
        set
        {
            // Null is ignored; a non-null collection is bound to this association.
            if ((value != null))
            {
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Noticia_Comentario_Voto>("VELNONORModel.FK_Noticia_Comentario_Voto_Noticia", "Noticia_Comentario_Voto", value);
            }
        }
    }

    /// <summary>
    /// <para>No Metadata Documentation available.</para>
    /// </summary>
    [XmlIgnoreAttribute()]
    [SoapIgnoreAttribute()]
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("VELNONORModel", "FK_Noticia_Usuario", "Usuario")]
    public Usuario Usuario
    {
        get
        {
            // Follows FK_Noticia_Usuario to the related user, returning null when none is
            // attached.
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Usuario>("VELNONORModel.FK_Noticia_Usuario", "Usuario").Value;
        }
        set
        {
            ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Usuario>("VELNONORModel.FK_Noticia_Usuario", "Usuario").Value = value;
        }
    }
    /// <summary>
    /// <para>No Metadata Documentation available.</para>
    /// </summary>
    [BrowsableAttribute(false)]
    [DataMemberAttribute()]
    public EntityReference<Usuario> UsuarioReference
    {
        get
        {
            // Exposes the EntityReference behind Usuario for loading or key access.
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Usuario>("VELNONORModel.FK_Noticia_Usuario", "Usuario");
        }
        set
        {
            // Null is ignored, as for the other reference setters.
            if ((value != null))
            {
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Usuario>("VELNONORModel.FK_Noticia_Usuario", "Usuario", value);
            }
        }
    }

    /// <summary>
    /// <para>No Metadata Documentation available.</para>
    /// </summary>
    [XmlIgnoreAttribute()]
    [SoapIgnoreAttribute()]
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("VELNONORModel", "FK_Noticia_Voto_Noticia", "Noticia_Voto")]
    public EntityCollection<Noticia_Voto> Noticia_Voto
    {
        get
        {
            // Live collection of votes on this news item, through FK_Noticia_Voto_Noticia.
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Noticia_Voto>("VELNONORModel.FK_Noticia_Voto_Noticia", "Noticia_Voto");
        }
        set
        {
            if ((value != null))
            {
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Noticia_Voto>("VELNONORModel.FK_Noticia_Voto_Noticia", "Noticia_Voto", value);
            }
        }
    }

    /// <summary>
    /// <para>No Metadata Documentation available.</para>
    /// </summary>
    [XmlIgnoreAttribute()]
    [SoapIgnoreAttribute()]
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("VELNONORModel", "FK_Noticia_Visita_Noticia", "Noticia_Visita")]
    public EntityCollection<Noticia_Visita> Noticia_Visita
    {
        get
        {
            // Live collection of visits to this news item, through FK_Noticia_Visita_Noticia.
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Noticia_Visita>("VELNONORModel.FK_Noticia_Visita_Noticia", "Noticia_Visita");
        }
        set
        {
            if ((value != null))
            {
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Noticia_Visita>("VELNONORModel.FK_Noticia_Visita_Noticia", "Noticia_Visita", value);
            }
        }
    }

    /// <summary>
    /// <para>No Metadata Documentation available.</para>
    /// </summary>
    [XmlIgnoreAttribute()]
    [SoapIgnoreAttribute()]
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("VELNONORModel", "FK_Noticia_Archivo_Noticia", "Noticia_Archivo")]
    public EntityCollection<Noticia_Archivo> Noticia_Archivo
    {
        get
        {
            // Live collection of attached files; Noticia_Archivo.Noticia is the reference end of
            // the same association.
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Noticia_Archivo>("VELNONORModel.FK_Noticia_Archivo_Noticia", "Noticia_Archivo");
        }
        set
        {
            // Null is ignored; a non-null collection is bound to FK_Noticia_Archivo_Noticia.
            if ((value != null))
            {
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Noticia_Archivo>("VELNONORModel.FK_Noticia_Archivo_Noticia", "Noticia_Archivo", value);
            }
        }
    }

    #endregion
}

#endregion

#region Noticia_Archivo
/// <summary>
/// <para>No Metadata Documentation available.</para>
/// </summary>
[EdmEntityTypeAttribute(NamespaceName="VELNONORModel", Name="Noticia_Archivo")]
[Serializable()]
[DataContractAttribute(IsReference=true)]
public class Noticia_Archivo : EntityObject
{
    #region Factory Method

    /// <summary>
    /// Create a new Noticia_Archivo object.
    /// </summary>
    /// <param name="id">Initial value of the ID property.</param>
    public static Noticia_Archivo CreateNoticia_Archivo(global::System.Decimal id)
    {
        // Only the key is required here because ID_Noticia is nullable. For example,
        // CreateNoticia_Archivo(12) gives ID 12 with ID_Noticia, Nombre and Adjunto all null.
        Noticia_Archivo noticia_Archivo = new Noticia_Archivo();
        noticia_Archivo.ID = id;
        return noticia_Archivo;
    }

    #endregion

    #region Primitive Properties

    /// <summary>
    /// <para>No Metadata Documentation available.</para>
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
            // The same guard as the other keys: an unchanged ID raises no notifications.
            if (_ID != value)
            {
                ReportPropertyChanging("ID");
                _ID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ID");
            }
        }
    }
    /// <summary>
    /// Backing field for the file key; 0 until set.
    /// </summary>
    private global::System.Decimal _ID;

    /// <summary>
    /// <para>No Metadata Documentation available.</para>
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
            // Accepts null, in which case the file row records no news id; the setter reports
            // every assignment.
            ReportPropertyChanging("ID_Noticia");
            _ID_Noticia = StructuralObject.SetValidValue(value);
            ReportPropertyChanged("ID_Noticia");
        }
    }
    /// <summary>
    /// Backing field for ID_Noticia, declared after its property; null until assigned.
    /// </summary>
    private Nullable<global::System.Decimal> _ID_Noticia;
    private string _Nombre;

    /// <summary>
    /// <para>No Metadata Documentation available.</para>
    /// </summary>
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
            // Null is allowed, so a file may have no name.
            _Nombre = StructuralObject.SetValidValue(value, true);
            ReportPropertyChanged("Nombre");
        }
    }
    /// <summary>
    /// Backing field for the attached file bytes; null until assigned.
    /// </summary>
    private Byte[] _Adjunto;

    /// <summary>
    /// <para>No Metadata Documentation available.</para>
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public Byte[] Adjunto
    {
        get
        {
            // Like Imagen, the bytes pass through StructuralObject.GetValidValue. Edits inside a
            // returned array aren't reported, so assign a whole new array to change the
            // attachment.
            return StructuralObject.GetValidValue(_Adjunto);
        }
        set
        {
            ReportPropertyChanging("Adjunto");
            // The true argument lets Adjunto be null.
            _Adjunto = StructuralObject.SetValidValue(value, true);
            ReportPropertyChanged("Adjunto");
        }
    }

    #endregion

    #region Navigation Properties

    /// <summary>
    /// <para>No Metadata Documentation available.</para>
    /// </summary>
    [XmlIgnoreAttribute()]
    [SoapIgnoreAttribute()]
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("VELNONORModel", "FK_Noticia_Archivo_Noticia", "Noticia")]
    public Noticia Noticia
    {
        get
        {
            // Returns null when no Noticia is attached to this reference; ID_Noticia on this type
            // is also nullable.
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Noticia>("VELNONORModel.FK_Noticia_Archivo_Noticia", "Noticia").Value;
        }
        set
        {
            ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Noticia>("VELNONORModel.FK_Noticia_Archivo_Noticia", "Noticia").Value = value;
        }
    }
    /// <summary>
    /// <para>No Metadata Documentation available.</para>
    /// </summary>
    [BrowsableAttribute(false)]
    [DataMemberAttribute()]
    public EntityReference<Noticia> NoticiaReference
    {
        get
        {
            // Returns the EntityReference for the parent news item.
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Noticia>("VELNONORModel.FK_Noticia_Archivo_Noticia", "Noticia");
        }
        set
        {
            // Null is ignored; a non-null reference is bound to FK_Noticia_Archivo_Noticia.
            if ((value != null))
            {
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Noticia>("VELNONORModel.FK_Noticia_Archivo_Noticia", "Noticia", value);
            }
        }
    }

    #endregion
}

#endregion

#endregion
}

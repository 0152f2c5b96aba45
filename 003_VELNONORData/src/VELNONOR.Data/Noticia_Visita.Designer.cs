using System;

namespace VELNONOR.Data
{
	#region Entities
	
	[global::System.Serializable()]
	[global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="VELNONORModel", Name="Noticia_Visita")]
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	public class Noticia_Visita : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
	{
		#region Factory Method
	
		/// <summary>
		/// Create a new Noticia_Visita object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		public static Noticia_Visita CreateNoticia_Visita(global::System.Decimal id)
		{
			Noticia_Visita noticia_Visita = new Noticia_Visita();
			noticia_Visita.ID = id;
			return noticia_Visita;
		}
		#endregion
		#region Primitive Properties
	
		/// <summary>
		/// Value of ID.
		/// </summary>
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		public global::System.Decimal ID
		{
			get
			{
				return _ID;
			}
			set
			{
				if (_ID != value)
				{
					ReportPropertyChanging("ID");
					_ID = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
					ReportPropertyChanged("ID");
				}
			}
		}
		private global::System.Decimal _ID;
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<global::System.Decimal> ID_Barrio
		{
			get
			{
				return _ID_Barrio;
			}
			set
			{
				ReportPropertyChanging("ID_Barrio");
				_ID_Barrio = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("ID_Barrio");
			}
		}
		private Nullable<global::System.Decimal> _ID_Barrio;
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<global::System.Decimal> ID_Usuario
		{
			get
			{
				return _ID_Usuario;
			}
			set
			{
				ReportPropertyChanging("ID_Usuario");
				_ID_Usuario = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("ID_Usuario");
			}
		}
		private Nullable<global::System.Decimal> _ID_Usuario;
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<global::System.Decimal> ID_Noticia
		{
			get
			{
				return _ID_Noticia;
			}
			set
			{
				ReportPropertyChanging("ID_Noticia");
				_ID_Noticia = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("ID_Noticia");
			}
		}
		private Nullable<global::System.Decimal> _ID_Noticia;
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<global::System.DateTime> Fecha
		{
			get
			{
				return _Fecha;
			}
			set
			{
				ReportPropertyChanging("Fecha");
				_Fecha = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Fecha");
			}
		}
		private Nullable<global::System.DateTime> _Fecha;

		#endregion

		#region Navigation Properties
		
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("VELNONORModel", "FK_Noticia_Visita_Barrio", "Barrio")]
		public Barrio Barrio
		{
			get
			{
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Barrio>("VELNONORModel.FK_Noticia_Visita_Barrio", "Barrio").Value;
			}
			set
			{
				((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Barrio>("VELNONORModel.FK_Noticia_Visita_Barrio", "Barrio").Value = value;
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Barrio> BarrioReference
		{
			get
			{
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Barrio>("VELNONORModel.FK_Noticia_Visita_Barrio", "Barrio");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Barrio>("VELNONORModel.FK_Noticia_Visita_Barrio", "Barrio", value);
				}
			}
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("VELNONORModel", "FK_Noticia_Visita_Noticia", "Noticia")]
		public Noticia Noticia
		{
			get
			{
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Noticia>("VELNONORModel.FK_Noticia_Visita_Noticia", "Noticia").Value;
			}
			set
			{
				((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Noticia>("VELNONORModel.FK_Noticia_Visita_Noticia", "Noticia").Value = value;
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Noticia> NoticiaReference
		{
			get
			{
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Noticia>("VELNONORModel.FK_Noticia_Visita_Noticia", "Noticia");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Noticia>("VELNONORModel.FK_Noticia_Visita_Noticia", "Noticia", value);
				}
			}
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("VELNONORModel", "FK_Noticia_Visita_Usuario", "Usuario")]
		public Usuario Usuario
		{
			get
			{
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Usuario>("VELNONORModel.FK_Noticia_Visita_Usuario", "Usuario").Value;
			}
			set
			{
				((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Usuario>("VELNONORModel.FK_Noticia_Visita_Usuario", "Usuario").Value = value;
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Usuario> UsuarioReference
		{
			get
			{
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Usuario>("VELNONORModel.FK_Noticia_Visita_Usuario", "Usuario");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Usuario>("VELNONORModel.FK_Noticia_Visita_Usuario", "Usuario", value);
				}
			}
		}

		#endregion
	}
	
	#endregion
	
}

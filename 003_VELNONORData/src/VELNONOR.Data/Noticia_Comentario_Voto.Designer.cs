using System;

namespace VELNONOR.Data
{
	#region Entities
	
	[global::System.Serializable()]
	[global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="VELNONORModel", Name="Noticia_Comentario_Voto")]
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	public class Noticia_Comentario_Voto : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
	{
		#region Factory Method
	
		/// <summary>
		/// Create a new Noticia_Comentario_Voto object.
		/// </summary>
		/// <param name="id">Initial value of the ID property.</param>
		public static Noticia_Comentario_Voto CreateNoticia_Comentario_Voto(global::System.Decimal id)
		{
			Noticia_Comentario_Voto noticia_Comentario_Voto = new Noticia_Comentario_Voto();
			noticia_Comentario_Voto.ID = id;
			return noticia_Comentario_Voto;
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
		public Nullable<global::System.Decimal> ID_Comentario
		{
			get
			{
				return _ID_Comentario;
			}
			set
			{
				ReportPropertyChanging("ID_Comentario");
				_ID_Comentario = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("ID_Comentario");
			}
		}
		private Nullable<global::System.Decimal> _ID_Comentario;
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		public Nullable<global::System.Decimal> Voto
		{
			get
			{
				return _Voto;
			}
			set
			{
				ReportPropertyChanging("Voto");
				_Voto = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
				ReportPropertyChanged("Voto");
			}
		}
		private Nullable<global::System.Decimal> _Voto;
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
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("VELNONORModel", "FK_Noticia_Comentario_Voto_Barrio", "Barrio")]
		public Barrio Barrio
		{
			get
			{
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Barrio>("VELNONORModel.FK_Noticia_Comentario_Voto_Barrio", "Barrio").Value;
			}
			set
			{
				((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Barrio>("VELNONORModel.FK_Noticia_Comentario_Voto_Barrio", "Barrio").Value = value;
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Barrio> BarrioReference
		{
			get
			{
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Barrio>("VELNONORModel.FK_Noticia_Comentario_Voto_Barrio", "Barrio");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Barrio>("VELNONORModel.FK_Noticia_Comentario_Voto_Barrio", "Barrio", value);
				}
			}
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("VELNONORModel", "FK_Noticia_Comentario_Voto_Noticia", "Noticia")]
		public Noticia Noticia
		{
			get
			{
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Noticia>("VELNONORModel.FK_Noticia_Comentario_Voto_Noticia", "Noticia").Value;
			}
			set
			{
				((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Noticia>("VELNONORModel.FK_Noticia_Comentario_Voto_Noticia", "Noticia").Value = value;
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Noticia> NoticiaReference
		{
			get
			{
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Noticia>("VELNONORModel.FK_Noticia_Comentario_Voto_Noticia", "Noticia");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Noticia>("VELNONORModel.FK_Noticia_Comentario_Voto_Noticia", "Noticia", value);
				}
			}
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("VELNONORModel", "FK_Noticia_Comentario_Voto_Noticia_Comentario", "Noticia_Comentario")]
		public Noticia_Comentario Noticia_Comentario
		{
			get
			{
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Noticia_Comentario>("VELNONORModel.FK_Noticia_Comentario_Voto_Noticia_Comentario", "Noticia_Comentario").Value;
			}
			set
			{
				((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Noticia_Comentario>("VELNONORModel.FK_Noticia_Comentario_Voto_Noticia_Comentario", "Noticia_Comentario").Value = value;
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Noticia_Comentario> Noticia_ComentarioReference
		{
			get
			{
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Noticia_Comentario>("VELNONORModel.FK_Noticia_Comentario_Voto_Noticia_Comentario", "Noticia_Comentario");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Noticia_Comentario>("VELNONORModel.FK_Noticia_Comentario_Voto_Noticia_Comentario", "Noticia_Comentario", value);
				}
			}
		}
		[global::System.Xml.Serialization.XmlIgnoreAttribute()]
		[global::System.Xml.Serialization.SoapIgnoreAttribute()]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("VELNONORModel", "FK_Noticia_Comentario_Voto_Usuario", "Usuario")]
		public Usuario Usuario
		{
			get
			{
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Usuario>("VELNONORModel.FK_Noticia_Comentario_Voto_Usuario", "Usuario").Value;
			}
			set
			{
				((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Usuario>("VELNONORModel.FK_Noticia_Comentario_Voto_Usuario", "Usuario").Value = value;
			}
		}
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		[global::System.ComponentModel.BrowsableAttribute(false)]
		public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Usuario> UsuarioReference
		{
			get
			{
				return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Usuario>("VELNONORModel.FK_Noticia_Comentario_Voto_Usuario", "Usuario");
			}
			set
			{
				if ((value != null))
				{
					((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Usuario>("VELNONORModel.FK_Noticia_Comentario_Voto_Usuario", "Usuario", value);
				}
			}
		}

		#endregion
	}
	
	#endregion
	
}

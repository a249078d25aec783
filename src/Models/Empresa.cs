/*
 * Maps a dbo.Empresa row to an object tracked by LINQ to SQL, with name, RUC, address and a bit
 * Estado. The object is also the parent side of four one-to-many associations keyed on IdEmpresa.
 * Each child collection is an EntitySet built with attach and detach callbacks. Adding an entity
 * to a collection sets that entity's Empresa to this object, and removing it sets Empresa to null,
 * so the child's key and reference follow the collection. Scalar setters raise change
 * notifications only when the value actually changes.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace MiServicio
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Empresa")]
	public class Empresa : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IdEmpresa;
		
		private string _Nombre;
		
		private string _RUC;
		
		private string _Direccion;
		
		private bool _Estado;
		
		/// <summary>
		/// Each set is created once in the constructor and is never replaced. The setters below
		/// copy items into the existing set rather than swapping the instance, so the callbacks
		/// stay wired.
		/// </summary>
		private EntitySet<Detalle_Ubicacion> _Detalle_Ubicacion;
		
		private EntitySet<Correos> _Correos;
		
		private EntitySet<UbicacionEmpresa> _UbicacionEmpresa;
		
		private EntitySet<UsuarioEmpresa> _UsuarioEmpresa;

		#region Constructor
		public Empresa()
		{
			// The first callback runs whenever an entity is added to the set and the second
			// whenever one is removed; they are the attach_ and detach_ methods at the end of the
			// class.
			this._Detalle_Ubicacion = new EntitySet<Detalle_Ubicacion>(new Action<Detalle_Ubicacion>(this.attach_Detalle_Ubicacion), new Action<Detalle_Ubicacion>(this.detach_Detalle_Ubicacion));
			this._Correos = new EntitySet<Correos>(new Action<Correos>(this.attach_Correos), new Action<Correos>(this.detach_Correos));
			this._UbicacionEmpresa = new EntitySet<UbicacionEmpresa>(new Action<UbicacionEmpresa>(this.attach_UbicacionEmpresa), new Action<UbicacionEmpresa>(this.detach_UbicacionEmpresa));
			this._UsuarioEmpresa = new EntitySet<UsuarioEmpresa>(new Action<UsuarioEmpresa>(this.attach_UsuarioEmpresa), new Action<UsuarioEmpresa>(this.detach_UsuarioEmpresa));
		}
		#endregion

		
		/// <summary>
		/// The identity key is read back after insert through AutoSync.OnInsert. Children that were
		/// linked through their Empresa reference copied this value when they were linked, so it
		/// may still be 0 for a new Empresa.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdEmpresa", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IdEmpresa
		{
			get
			{
				return this._IdEmpresa;
			}
			set
			{
				if ((this._IdEmpresa != value))
				{
					this.SendPropertyChanging();
					this._IdEmpresa = value;
					this.SendPropertyChanged("IdEmpresa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nombre", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Nombre
		{
			get
			{
				return this._Nombre;
			}
			set
			{
				if ((this._Nombre != value))
				{
					this.SendPropertyChanging();
					this._Nombre = value;
					this.SendPropertyChanged("Nombre");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RUC", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string RUC
		{
			get
			{
				return this._RUC;
			}
			set
			{
				if ((this._RUC != value))
				{
					this.SendPropertyChanging();
					this._RUC = value;
					this.SendPropertyChanged("RUC");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Direccion", DbType="VarChar(300) NOT NULL", CanBeNull=false)]
		public string Direccion
		{
			get
			{
				return this._Direccion;
			}
			set
			{
				if ((this._Direccion != value))
				{
					this.SendPropertyChanging();
					this._Direccion = value;
					this.SendPropertyChanged("Direccion");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Estado", DbType="Bit NOT NULL")]
		public bool Estado
		{
			get
			{
				return this._Estado;
			}
			set
			{
				if ((this._Estado != value))
				{
					this.SendPropertyChanging();
					this._Estado = value;
					this.SendPropertyChanged("Estado");
				}
			}
		}
		
		/// <summary>
		/// This is the parent side of Empresa_Detalle_Ubicacion; Detalle_Ubicacion.Empresa is the
		/// foreign-key side of the same named association.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Detalle_Ubicacion", Storage="_Detalle_Ubicacion", ThisKey="IdEmpresa", OtherKey="IdEmpresa")]
		public EntitySet<Detalle_Ubicacion> Detalle_Ubicacion
		{
			get
			{
				return this._Detalle_Ubicacion;
			}
			set
			{
				// Assign replaces the set's contents with the given items. Removed and added items
				// go through the detach and attach callbacks, so each moved child has its Empresa
				// updated.
				this._Detalle_Ubicacion.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Correos", Storage="_Correos", ThisKey="IdEmpresa", OtherKey="IdEmpresa")]
		public EntitySet<Correos> Correos
		{
			get
			{
				return this._Correos;
			}
			set
			{
				this._Correos.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_UbicacionEmpresa", Storage="_UbicacionEmpresa", ThisKey="IdEmpresa", OtherKey="IdEmpresa")]
		public EntitySet<UbicacionEmpresa> UbicacionEmpresa
		{
			get
			{
				return this._UbicacionEmpresa;
			}
			set
			{
				this._UbicacionEmpresa.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_UsuarioEmpresa", Storage="_UsuarioEmpresa", ThisKey="IdEmpresa", OtherKey="IdEmpresa")]
		public EntitySet<UsuarioEmpresa> UsuarioEmpresa
		{
			get
			{
				return this._UsuarioEmpresa;
			}
			set
			{
				this._UsuarioEmpresa.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

		#region Helpers
		/// <summary>
		/// It runs before field writes and also in each attach and detach callback, because a
		/// change in a child set counts as a change to this parent.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
		
		/// <summary>
		/// The callback raises PropertyChanging and then points the child at this parent. For a
		/// Detalle_Ubicacion, that setter copies IdEmpresa and calls Add on this set again, which
		/// does nothing once the reference already matches.
		/// </summary>
		private void attach_Detalle_Ubicacion(Detalle_Ubicacion entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		/// <summary>
		/// Setting Empresa to null on a Detalle_Ubicacion also sets its IdEmpresa to 0.
		/// </summary>
		private void detach_Detalle_Ubicacion(Detalle_Ubicacion entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		/// <summary>
		/// The remaining callbacks follow the same pattern, assigning this object or null to the
		/// child's Empresa property.
		/// </summary>
		private void attach_Correos(Correos entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_Correos(Correos entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		private void attach_UbicacionEmpresa(UbicacionEmpresa entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_UbicacionEmpresa(UbicacionEmpresa entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
		
		private void attach_UsuarioEmpresa(UsuarioEmpresa entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = this;
		}
		
		private void detach_UsuarioEmpresa(UsuarioEmpresa entity)
		{
			this.SendPropertyChanging();
			entity.Empresa = null;
		}
	}
}

/*
 * Maps a dbo.Ubicacion row, dated with Fecha and owned by one Usuario, and sits in the middle of
 * two associations. As the child side it holds an EntityRef to Usuario, guarded by IdUsuario. As
 * the parent side it holds an EntitySet of Detalle_Ubicacion whose attach and detach callbacks set
 * or clear each detail's Ubicacion reference. Setting Usuario moves this row between users'
 * Ubicacion collections and copies the user's key.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace MiServicio
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Ubicacion")]
	public class Ubicacion : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IdUbicacion;
		
		private int _IdUsuario;
		
		private System.DateTime _Fecha;
		
		private bool _Estado;
		
		private EntitySet<Detalle_Ubicacion> _Detalle_Ubicacion;
		
		private EntityRef<Usuario> _Usuario;

		#region Constructor
		public Ubicacion()
		{
			// Both association fields are set up here: the set gets the callbacks that keep child
			// references in step, and the reference starts empty with HasLoadedOrAssignedValue
			// false.
			this._Detalle_Ubicacion = new EntitySet<Detalle_Ubicacion>(new Action<Detalle_Ubicacion>(this.attach_Detalle_Ubicacion), new Action<Detalle_Ubicacion>(this.detach_Detalle_Ubicacion));
			this._Usuario = default(EntityRef<Usuario>);
		}
		#endregion

		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdUbicacion", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IdUbicacion
		{
			get
			{
				return this._IdUbicacion;
			}
			set
			{
				if ((this._IdUbicacion != value))
				{
					this.SendPropertyChanging();
					this._IdUbicacion = value;
					this.SendPropertyChanged("IdUbicacion");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdUsuario", DbType="Int NOT NULL")]
		public int IdUsuario
		{
			get
			{
				return this._IdUsuario;
			}
			set
			{
				if ((this._IdUsuario != value))
				{
					// Refuses a key that would disagree with an already held Usuario; it throws
					// instead of changing the id.
					if (this._Usuario.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IdUsuario = value;
					this.SendPropertyChanged("IdUsuario");
				}
			}
		}
		
		/// <summary>
		/// The column type is SQL date, so only the date part of the value is kept by the table.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fecha", DbType="Date NOT NULL")]
		public System.DateTime Fecha
		{
			get
			{
				return this._Fecha;
			}
			set
			{
				if ((this._Fecha != value))
				{
					this.SendPropertyChanging();
					this._Fecha = value;
					this.SendPropertyChanged("Fecha");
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Ubicacion_Detalle_Ubicacion", Storage="_Detalle_Ubicacion", ThisKey="IdUbicacion", OtherKey="IdUbicacion")]
		public EntitySet<Detalle_Ubicacion> Detalle_Ubicacion
		{
			get
			{
				return this._Detalle_Ubicacion;
			}
			set
			{
				// Loads the given entities into the existing set, which keeps the constructor's
				// attach and detach callbacks wired.
				this._Detalle_Ubicacion.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_Ubicacion", Storage="_Usuario", ThisKey="IdUsuario", OtherKey="IdUsuario", IsForeignKey=true)]
		public Usuario Usuario
		{
			get
			{
				return this._Usuario.Entity;
			}
			set
			{
				Usuario previousValue = this._Usuario.Entity;
				if (((previousValue != value) 
							|| (this._Usuario.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before the old user's collection is changed, so a callback that
						// sets Usuario to null meets an assigned null reference and stops at the
						// guard.
						this._Usuario.Entity = null;
						previousValue.Ubicacion.Remove(this);
					}
					this._Usuario.Entity = value;
					if ((value != null))
					{
						value.Ubicacion.Add(this);
						// Set through the field because the IdUsuario setter would now throw.
						this._IdUsuario = value.IdUsuario;
					}
					else
					{
						this._IdUsuario = default(int);
					}
					this.SendPropertyChanged("Usuario");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

		#region Helpers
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
		
		private void attach_Detalle_Ubicacion(Detalle_Ubicacion entity)
		{
			// Announced on this Ubicacion before the detail's reference is set, so
			// PropertyChanging comes ahead of any edit.
			this.SendPropertyChanging();
			entity.Ubicacion = this;
		}
		
		private void detach_Detalle_Ubicacion(Detalle_Ubicacion entity)
		{
			this.SendPropertyChanging();
			entity.Ubicacion = null;
		}
	}
}

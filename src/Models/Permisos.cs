/*
 * Maps a dbo.Permisos row, which pairs a Rol (by IdRol) with a menu id and an Activo flag. Only
 * the role side is a LINQ to SQL association: IdRol is guarded by the Rol reference and kept in
 * step with it, while IdMenu is a plain int column with no reference and no guard. Setting Rol
 * moves this row between the old and new role's Permisos collections and copies the role's key.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace MiServicio
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Permisos")]
	public class Permisos : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IdPermisos;
		
		private int _IdRol;
		
		private int _IdMenu;
		
		private bool _Activo;
		
		private EntityRef<Rol> _Rol;

		#region Constructor
		public Permisos()
		{
			this._Rol = default(EntityRef<Rol>);
		}
		#endregion

		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdPermisos", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IdPermisos
		{
			get
			{
				return this._IdPermisos;
			}
			set
			{
				if ((this._IdPermisos != value))
				{
					this.SendPropertyChanging();
					this._IdPermisos = value;
					this.SendPropertyChanged("IdPermisos");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdRol", DbType="Int NOT NULL")]
		public int IdRol
		{
			get
			{
				return this._IdRol;
			}
			set
			{
				if ((this._IdRol != value))
				{
					// Throws once Rol has been loaded or assigned, so the id and the reference
					// never name different roles; set the id directly only on a row whose Rol was
					// never touched.
					if (this._Rol.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IdRol = value;
					this.SendPropertyChanged("IdRol");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdMenu", DbType="Int NOT NULL")]
		public int IdMenu
		{
			get
			{
				return this._IdMenu;
			}
			set
			{
				// No association guards this key, so any int is accepted here without a throw.
				if ((this._IdMenu != value))
				{
					this.SendPropertyChanging();
					this._IdMenu = value;
					this.SendPropertyChanged("IdMenu");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Activo", DbType="Bit NOT NULL")]
		public bool Activo
		{
			get
			{
				return this._Activo;
			}
			set
			{
				if ((this._Activo != value))
				{
					this.SendPropertyChanging();
					this._Activo = value;
					this.SendPropertyChanged("Activo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Rol_Permisos", Storage="_Rol", ThisKey="IdRol", OtherKey="IdRol", IsForeignKey=true)]
		public Rol Rol
		{
			get
			{
				return this._Rol.Entity;
			}
			set
			{
				Rol previousValue = this._Rol.Entity;
				// Runs when the role really changes, or while the reference is still unloaded and
				// unassigned even if old and new are both null, which marks it as assigned.
				if (((previousValue != value) 
							|| (this._Rol.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Rol.Entity = null;
						previousValue.Permisos.Remove(this);
					}
					this._Rol.Entity = value;
					if ((value != null))
					{
						value.Permisos.Add(this);
						// Direct field write, because the IdRol setter would throw now that the
						// reference is assigned.
						this._IdRol = value.IdRol;
					}
					else
					{
						// With no role the key falls back to 0.
						this._IdRol = default(int);
					}
					this.SendPropertyChanged("Rol");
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
	}
}

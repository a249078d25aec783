/*
 * Maps a dbo.Rol row, with a role name, an integer Estado and an optional IdArea, to an object
 * that LINQ to SQL tracks. The object is the parent side of two one-to-many associations keyed on
 * IdRol, Usuario and Permisos. Adding or removing an entity in either EntitySet runs a callback
 * that sets or clears that entity's Rol reference. Setters raise change notifications only when
 * the value differs.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace MiServicio
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Rol")]
	public class Rol : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IdRol;
		
		/// <summary>
		/// The column is named Rol, but the property is Rol1 because a C# member may not share the
		/// name of its enclosing type.
		/// </summary>
		private string _Rol1;
		
		private int _Estado;
		
		private System.Nullable<int> _IdArea;
		
		private EntitySet<Usuario> _Usuario;
		
		private EntitySet<Permisos> _Permisos;

		#region Constructor
		public Rol()
		{
			this._Usuario = new EntitySet<Usuario>(new Action<Usuario>(this.attach_Usuario), new Action<Usuario>(this.detach_Usuario));
			this._Permisos = new EntitySet<Permisos>(new Action<Permisos>(this.attach_Permisos), new Action<Permisos>(this.detach_Permisos));
		}
		#endregion

		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdRol", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.SendPropertyChanging();
					this._IdRol = value;
					this.SendPropertyChanged("IdRol");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="Rol", Storage="_Rol1", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Rol1
		{
			get
			{
				return this._Rol1;
			}
			set
			{
				if ((this._Rol1 != value))
				{
					this.SendPropertyChanging();
					this._Rol1 = value;
					this.SendPropertyChanged("Rol1");
				}
			}
		}
		
		/// <summary>
		/// This Estado is an Int column here, whereas Usuario and Empresa store their Estado as
		/// Bit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Estado", DbType="Int NOT NULL")]
		public int Estado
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
		/// IdArea is a plain nullable column with no EntityRef, so this class has no foreign-key
		/// guard and no Area reference to keep in step with it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdArea", DbType="Int")]
		public System.Nullable<int> IdArea
		{
			get
			{
				return this._IdArea;
			}
			set
			{
				if ((this._IdArea != value))
				{
					this.SendPropertyChanging();
					this._IdArea = value;
					this.SendPropertyChanged("IdArea");
				}
			}
		}
		
		/// <summary>
		/// This is the parent side of Rol_Usuario; Usuario.Rol is the foreign-key side.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Rol_Usuario", Storage="_Usuario", ThisKey="IdRol", OtherKey="IdRol")]
		public EntitySet<Usuario> Usuario
		{
			get
			{
				return this._Usuario;
			}
			set
			{
				this._Usuario.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Rol_Permisos", Storage="_Permisos", ThisKey="IdRol", OtherKey="IdRol")]
		public EntitySet<Permisos> Permisos
		{
			get
			{
				return this._Permisos;
			}
			set
			{
				this._Permisos.Assign(value);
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
		
		/// <summary>
		/// Setting entity.Rol runs Usuario's Rol setter, which copies IdRol and calls Usuario.Add
		/// on this set again. That second call does nothing, because the reference already equals
		/// this Rol.
		/// </summary>
		private void attach_Usuario(Usuario entity)
		{
			this.SendPropertyChanging();
			entity.Rol = this;
		}
		
		/// <summary>
		/// Clearing Rol on a Usuario sets its IdRol to null.
		/// </summary>
		private void detach_Usuario(Usuario entity)
		{
			this.SendPropertyChanging();
			entity.Rol = null;
		}
		
		/// <summary>
		/// Permisos entries are linked through the same callback pattern as Usuario.
		/// </summary>
		private void attach_Permisos(Permisos entity)
		{
			this.SendPropertyChanging();
			entity.Rol = this;
		}
		
		private void detach_Permisos(Permisos entity)
		{
			this.SendPropertyChanging();
			entity.Rol = null;
		}
	}
}

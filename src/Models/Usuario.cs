/*
 * Maps a dbo.Usuario row to an object tracked by LINQ to SQL, with personal and document data,
 * login name, password column, Estado and optional role and area. The object is the parent of
 * three one-to-many sets: Ubicacion, Eventos and UsuarioEmpresa. Each set's callbacks set or clear
 * that child's Usuario reference. It is also the child of two optional references, Rol and Area,
 * each paired with a nullable id column. Setting a reference rewrites its id and moves this user
 * between the parents' Usuario collections. A raw id can be set only while its reference is
 * neither loaded nor assigned.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.ComponentModel;

namespace MiServicio
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Usuario")]
	public class Usuario : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IdUsuario;
		
		/// <summary>
		/// The key is nullable because the column is a nullable Int, so a user may have no role.
		/// </summary>
		private System.Nullable<int> _IdRol;
		
		private string _Apellidos;
		
		private string _Nombres;
		
		private string _Tipo_Doc;
		
		private string _Num_Doc;
		
		private string _Direccion;
		
		private string _Celular;
		
		private string _Usuario1;
		
		private string _Contraseña;
		
		private bool _Estado;
		
		private System.Nullable<int> _IdArea;
		
		private EntitySet<Ubicacion> _Ubicacion;
		
		private EntitySet<Eventos> _Eventos;
		
		private EntitySet<UsuarioEmpresa> _UsuarioEmpresa;
		
		/// <summary>
		/// Both references start neither loaded nor assigned; the constructor sets this state
		/// explicitly.
		/// </summary>
		private EntityRef<Rol> _Rol;

		private EntityRef<Area> _Area;

		#region Constructor
		public Usuario()
		{
			// The sets are created once here, and their callbacks are attach_ and detach_ methods
			// at the end of the class.
			this._Ubicacion = new EntitySet<Ubicacion>(new Action<Ubicacion>(this.attach_Ubicacion), new Action<Ubicacion>(this.detach_Ubicacion));
			this._Eventos = new EntitySet<Eventos>(new Action<Eventos>(this.attach_Eventos), new Action<Eventos>(this.detach_Eventos));
			this._UsuarioEmpresa = new EntitySet<UsuarioEmpresa>(new Action<UsuarioEmpresa>(this.attach_UsuarioEmpresa), new Action<UsuarioEmpresa>(this.detach_UsuarioEmpresa));
			this._Rol = default(EntityRef<Rol>);
			this._Area = default(EntityRef<Area>);
		}
		#endregion

		
		/// <summary>
		/// The database generates the identity. It is 0 on a new object until an insert, after
		/// which AutoSync.OnInsert loads the generated value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdUsuario", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.SendPropertyChanging();
					this._IdUsuario = value;
					this.SendPropertyChanged("IdUsuario");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdRol", DbType="Int")]
		public System.Nullable<int> IdRol
		{
			get
			{
				return this._IdRol;
			}
			set
			{
				// The comparison uses lifted nullable operators: null and null count as equal,
				// while null and 5 differ. Assigning null when the id is already null therefore
				// raises no events.
				if ((this._IdRol != value))
				{
					// When the Rol reference is already loaded or assigned, changing only the id
					// would leave the two out of step, so the setter throws; assign the Rol
					// property instead.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Apellidos", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Apellidos
		{
			get
			{
				return this._Apellidos;
			}
			set
			{
				if ((this._Apellidos != value))
				{
					this.SendPropertyChanging();
					this._Apellidos = value;
					this.SendPropertyChanged("Apellidos");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Nombres", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Nombres
		{
			get
			{
				return this._Nombres;
			}
			set
			{
				if ((this._Nombres != value))
				{
					this.SendPropertyChanging();
					this._Nombres = value;
					this.SendPropertyChanged("Nombres");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tipo_Doc", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Tipo_Doc
		{
			get
			{
				return this._Tipo_Doc;
			}
			set
			{
				if ((this._Tipo_Doc != value))
				{
					this.SendPropertyChanging();
					this._Tipo_Doc = value;
					this.SendPropertyChanged("Tipo_Doc");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Num_Doc", DbType="VarChar(15) NOT NULL", CanBeNull=false)]
		public string Num_Doc
		{
			get
			{
				return this._Num_Doc;
			}
			set
			{
				if ((this._Num_Doc != value))
				{
					this.SendPropertyChanging();
					this._Num_Doc = value;
					this.SendPropertyChanged("Num_Doc");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Direccion", DbType="VarChar(150) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Celular", DbType="VarChar(9) NOT NULL", CanBeNull=false)]
		public string Celular
		{
			get
			{
				return this._Celular;
			}
			set
			{
				if ((this._Celular != value))
				{
					this.SendPropertyChanging();
					this._Celular = value;
					this.SendPropertyChanged("Celular");
				}
			}
		}
		
		/// <summary>
		/// The column is Usuario, but the property is Usuario1 because a member may not share the
		/// class name.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="Usuario", Storage="_Usuario1", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string Usuario1
		{
			get
			{
				return this._Usuario1;
			}
			set
			{
				if ((this._Usuario1 != value))
				{
					this.SendPropertyChanging();
					this._Usuario1 = value;
					this.SendPropertyChanged("Usuario1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Contraseña", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string Contraseña
		{
			get
			{
				return this._Contraseña;
			}
			set
			{
				if ((this._Contraseña != value))
				{
					this.SendPropertyChanging();
					this._Contraseña = value;
					this.SendPropertyChanged("Contraseña");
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
					if (this._Area.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IdArea = value;
					this.SendPropertyChanged("IdArea");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_Ubicacion", Storage="_Ubicacion", ThisKey="IdUsuario", OtherKey="IdUsuario")]
		public EntitySet<Ubicacion> Ubicacion
		{
			get
			{
				return this._Ubicacion;
			}
			set
			{
				this._Ubicacion.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_Eventos", Storage="_Eventos", ThisKey="IdUsuario", OtherKey="IdUsuario")]
		public EntitySet<Eventos> Eventos
		{
			get
			{
				return this._Eventos;
			}
			set
			{
				this._Eventos.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_UsuarioEmpresa", Storage="_UsuarioEmpresa", ThisKey="IdUsuario", OtherKey="IdUsuario")]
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
		
		/// <summary>
		/// This is the foreign-key side of Rol_Usuario, matching Rol.Usuario on the parent.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Rol_Usuario", Storage="_Rol", ThisKey="IdRol", OtherKey="IdRol", IsForeignKey=true)]
		public Rol Rol
		{
			get
			{
				return this._Rol.Entity;
			}
			set
			{
				Rol previousValue = this._Rol.Entity;
				// The second test lets an assignment of null on a never-touched reference still
				// run, marking the reference as assigned and leaving IdRol null.
				if (((previousValue != value) 
							|| (this._Rol.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The entity is cleared before Remove. Rol.detach_Usuario then sets Rol to
						// null on this user, and that re-entrant call finds null already stored
						// and does nothing.
						this._Rol.Entity = null;
						previousValue.Usuario.Remove(this);
					}
					this._Rol.Entity = value;
					if ((value != null))
					{
						// Add runs Rol.attach_Usuario, which assigns this same Rol back; the
						// re-entrant setter finds nothing to change.
						value.Usuario.Add(this);
						// Writing the field directly avoids the IdRol setter, which would throw
						// now that the reference is assigned. For example, a Rol with IdRol 3
						// makes this field 3.
						this._IdRol = value.IdRol;
					}
					else
					{
						// Because the key is nullable, clearing the role leaves IdRol null rather
						// than 0.
						this._IdRol = default(Nullable<int>);
					}
					this.SendPropertyChanged("Rol");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Area_Usuario", Storage="_Area", ThisKey="IdArea", OtherKey="IdArea", IsForeignKey=true)]
		public Area Area
		{
			get
			{
				return this._Area.Entity;
			}
			set
			{
				Area previousValue = this._Area.Entity;
				// This is the same pattern as Rol: detach from the old Area's Usuario collection,
				// attach to the new one, and copy its IdArea, or null.
				if (((previousValue != value) 
							|| (this._Area.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Area.Entity = null;
						previousValue.Usuario.Remove(this);
					}
					this._Area.Entity = value;
					if ((value != null))
					{
						value.Usuario.Add(this);
						this._IdArea = value.IdArea;
					}
					else
					{
						this._IdArea = default(Nullable<int>);
					}
					this.SendPropertyChanged("Area");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

		#region Helpers
		/// <summary>
		/// It runs before every field write and in each set callback. A tracking DataContext can
		/// use it to capture original values before the change.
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
		/// Adding a Ubicacion to this user's set assigns this user as that entity's Usuario;
		/// removing it assigns null.
		/// </summary>
		private void attach_Ubicacion(Ubicacion entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = this;
		}
		
		private void detach_Ubicacion(Ubicacion entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = null;
		}
		
		/// <summary>
		/// Eventos and UsuarioEmpresa entries follow the same pattern as Ubicacion, setting or
		/// clearing the child's Usuario.
		/// </summary>
		private void attach_Eventos(Eventos entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = this;
		}
		
		private void detach_Eventos(Eventos entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = null;
		}
		
		private void attach_UsuarioEmpresa(UsuarioEmpresa entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = this;
		}
		
		private void detach_UsuarioEmpresa(UsuarioEmpresa entity)
		{
			this.SendPropertyChanging();
			entity.Usuario = null;
		}
	}
}

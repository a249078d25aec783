/*
 * Maps a dbo.UsuarioEmpresa row linking one Usuario to one Empresa, with an optional Tipo_Horario
 * int. Each side is an independent association: IdUsuario is guarded by the Usuario reference and
 * IdEmpresa by the Empresa reference. Each reference setter moves this row between the matching
 * UsuarioEmpresa collections and copies the key. Tipo_Horario is a plain nullable column and
 * carries no reference to a Tipo_Horario entity.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace MiServicio
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UsuarioEmpresa")]
	public class UsuarioEmpresa : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IdUsuarioEmpresa;
		
		private int _IdUsuario;
		
		private int _IdEmpresa;
		
		/// <summary>
		/// Nullable int with no association; null is written as NULL.
		/// </summary>
		private System.Nullable<int> _Tipo_Horario;
		
		private EntityRef<Usuario> _Usuario;
		
		private EntityRef<Empresa> _Empresa;

		#region Constructor
		public UsuarioEmpresa()
		{
			// Both references start unloaded, so until one is loaded or assigned its key can be
			// set directly.
			this._Usuario = default(EntityRef<Usuario>);
			this._Empresa = default(EntityRef<Empresa>);
		}
		#endregion

		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdUsuarioEmpresa", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IdUsuarioEmpresa
		{
			get
			{
				return this._IdUsuarioEmpresa;
			}
			set
			{
				if ((this._IdUsuarioEmpresa != value))
				{
					this.SendPropertyChanging();
					this._IdUsuarioEmpresa = value;
					this.SendPropertyChanged("IdUsuarioEmpresa");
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
					// Only the Usuario reference guards this key; a held Empresa does not block
					// it.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdEmpresa", DbType="Int NOT NULL")]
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
					// Likewise guarded only by the Empresa reference.
					if (this._Empresa.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IdEmpresa = value;
					this.SendPropertyChanged("IdEmpresa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tipo_Horario", DbType="Int")]
		public System.Nullable<int> Tipo_Horario
		{
			get
			{
				return this._Tipo_Horario;
			}
			set
			{
				// int? comparison: null to null raises nothing, while null to 3 raises both
				// events.
				if ((this._Tipo_Horario != value))
				{
					this.SendPropertyChanging();
					this._Tipo_Horario = value;
					this.SendPropertyChanged("Tipo_Horario");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_UsuarioEmpresa", Storage="_Usuario", ThisKey="IdUsuario", OtherKey="IdUsuario", IsForeignKey=true)]
		public Usuario Usuario
		{
			get
			{
				return this._Usuario.Entity;
			}
			set
			{
				Usuario previousValue = this._Usuario.Entity;
				// Runs on a real change of user, or while the reference is still unloaded and
				// unassigned even when both are null, which marks it assigned and sets the key to
				// 0.
				if (((previousValue != value) 
							|| (this._Usuario.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Reference cleared before Remove so that a callback setting Usuario to
						// null stops at the guard instead of re-entering.
						this._Usuario.Entity = null;
						previousValue.UsuarioEmpresa.Remove(this);
					}
					this._Usuario.Entity = value;
					if ((value != null))
					{
						value.UsuarioEmpresa.Add(this);
						// Field write, since the IdUsuario setter would throw now that a user is
						// held.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_UsuarioEmpresa", Storage="_Empresa", ThisKey="IdEmpresa", OtherKey="IdEmpresa", IsForeignKey=true)]
		public Empresa Empresa
		{
			get
			{
				return this._Empresa.Entity;
			}
			set
			{
				Empresa previousValue = this._Empresa.Entity;
				if (((previousValue != value) 
							|| (this._Empresa.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Same order as for Usuario: clear, remove from the old company, set, add
						// to the new one, then copy its key.
						this._Empresa.Entity = null;
						previousValue.UsuarioEmpresa.Remove(this);
					}
					this._Empresa.Entity = value;
					if ((value != null))
					{
						value.UsuarioEmpresa.Add(this);
						this._IdEmpresa = value.IdEmpresa;
					}
					else
					{
						// No company: IdEmpresa falls back to 0, while IdUsuario is left as it
						// was.
						this._IdEmpresa = default(int);
					}
					this.SendPropertyChanged("Empresa");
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

/*
 * Maps a dbo.Correos row, a VarChar(100) address belonging to one Empresa through the IdEmpresa
 * foreign key. The key can be set either as the raw IdEmpresa value or through the Empresa
 * reference. Once the reference has been loaded or assigned, the raw setter refuses changes so the
 * two cannot disagree. Setting Empresa also moves this row between the old and new company's
 * Correos collections and copies the new company's key into _IdEmpresa.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace MiServicio
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Correos")]
	public class Correos : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IdCorreo;
		
		private int _IdEmpresa;
		
		private string _Correo;
		
		private EntityRef<Empresa> _Empresa;

		#region Constructor
		public Correos()
		{
			this._Empresa = default(EntityRef<Empresa>);
		}
		#endregion

		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdCorreo", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IdCorreo
		{
			get
			{
				return this._IdCorreo;
			}
			set
			{
				if ((this._IdCorreo != value))
				{
					this.SendPropertyChanging();
					this._IdCorreo = value;
					this.SendPropertyChanged("IdCorreo");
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
					// Changing the key while an Empresa object is held would leave the id and the
					// object naming different rows, so this throws; change Empresa instead, or set
					// IdEmpresa before the reference is ever touched.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Correo", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string Correo
		{
			get
			{
				return this._Correo;
			}
			set
			{
				if ((this._Correo != value))
				{
					this.SendPropertyChanging();
					this._Correo = value;
					this.SendPropertyChanged("Correo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Correos", Storage="_Empresa", ThisKey="IdEmpresa", OtherKey="IdEmpresa", IsForeignKey=true)]
		public Empresa Empresa
		{
			get
			{
				return this._Empresa.Entity;
			}
			set
			{
				Empresa previousValue = this._Empresa.Entity;
				// The second test lets an assignment through while the reference is still unloaded
				// and unassigned, even when old and new are both null, so it becomes marked as
				// assigned and the key is reset to 0.
				if (((previousValue != value) 
							|| (this._Empresa.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove so that, if removal calls back
						// into this setter with null, the guard sees null equal to null on an
						// assigned reference and returns at once.
						this._Empresa.Entity = null;
						previousValue.Correos.Remove(this);
					}
					this._Empresa.Entity = value;
					if ((value != null))
					{
						value.Correos.Add(this);
						// Written to the field, not the IdEmpresa property, because that setter
						// would throw now that the reference holds a value.
						this._IdEmpresa = value.IdEmpresa;
					}
					else
					{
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

/*
 * Maps a dbo.UbicacionEmpresa row that stores a position for one Empresa as latitude, longitude
 * and radius, plus an Estado flag. The three position values are kept as VarChar(50) strings;
 * nothing here parses or checks them as numbers. The IdEmpresa key and the Empresa reference are
 * kept in step. Once the reference is loaded or assigned, the key can only change through it, and
 * assigning it moves this row between companies' UbicacionEmpresa collections.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace MiServicio
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UbicacionEmpresa")]
	public class UbicacionEmpresa : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IdUbicacionEmpresa;
		
		private int _IdEmpresa;
		
		private string _Latitud;
		
		private string _Longitud;
		
		private string _Radio;
		
		private bool _Estado;
		
		private EntityRef<Empresa> _Empresa;

		#region Constructor
		public UbicacionEmpresa()
		{
			this._Empresa = default(EntityRef<Empresa>);
		}
		#endregion

		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdUbicacionEmpresa", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IdUbicacionEmpresa
		{
			get
			{
				return this._IdUbicacionEmpresa;
			}
			set
			{
				if ((this._IdUbicacionEmpresa != value))
				{
					this.SendPropertyChanging();
					this._IdUbicacionEmpresa = value;
					this.SendPropertyChanged("IdUbicacionEmpresa");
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
					// Stops IdEmpresa from naming a different company than the held Empresa
					// object; change the reference instead.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Latitud", DbType="VarChar(50)")]
		public string Latitud
		{
			get
			{
				return this._Latitud;
			}
			set
			{
				// Compared as text, so "1.50" and "1.5" count as different values and raise both
				// events.
				if ((this._Latitud != value))
				{
					this.SendPropertyChanging();
					this._Latitud = value;
					this.SendPropertyChanged("Latitud");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Longitud", DbType="VarChar(50)")]
		public string Longitud
		{
			get
			{
				return this._Longitud;
			}
			set
			{
				if ((this._Longitud != value))
				{
					this.SendPropertyChanging();
					this._Longitud = value;
					this.SendPropertyChanged("Longitud");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Radio", DbType="VarChar(50)")]
		public string Radio
		{
			get
			{
				return this._Radio;
			}
			set
			{
				if ((this._Radio != value))
				{
					this.SendPropertyChanging();
					this._Radio = value;
					this.SendPropertyChanged("Radio");
				}
			}
		}
		
		/// <summary>
		/// Bit column mapped to bool; it is false on a newly constructed object.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_UbicacionEmpresa", Storage="_Empresa", ThisKey="IdEmpresa", OtherKey="IdEmpresa", IsForeignKey=true)]
		public Empresa Empresa
		{
			get
			{
				return this._Empresa.Entity;
			}
			set
			{
				Empresa previousValue = this._Empresa.Entity;
				// Skips an assignment of the same company once the reference is set; while it is
				// still unloaded and unassigned any assignment runs, even of null, so it becomes
				// marked as assigned.
				if (((previousValue != value) 
							|| (this._Empresa.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing before Remove means a null callback from the old company cannot
						// re-enter past the guard.
						this._Empresa.Entity = null;
						previousValue.UbicacionEmpresa.Remove(this);
					}
					this._Empresa.Entity = value;
					if ((value != null))
					{
						// Added after the reference is set, so an attach callback that assigns
						// this same company back finds previousValue equal to value and returns.
						value.UbicacionEmpresa.Add(this);
						this._IdEmpresa = value.IdEmpresa;
					}
					else
					{
						// No company: the key becomes 0.
						this._IdEmpresa = default(int);
					}
					this.SendPropertyChanged("Empresa");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

		#region Helpers
		/// <summary>
		/// Raised before the write with the shared empty-name args; handlers cannot tell which
		/// property is about to change.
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
	}
}

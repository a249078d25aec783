/*
 * Maps one row of dbo.Detalle_Ubicacion to an object that LINQ to SQL tracks. The row holds start
 * and end times, start and end coordinates, two photos and an Edita text. Each property setter
 * does nothing when the value is unchanged. Otherwise it raises PropertyChanging before writing
 * the field and PropertyChanged after. Two foreign-key references, Empresa and Ubicacion, are each
 * kept in step with a raw id column. Setting a reference writes the matching id and moves this row
 * between the parents' Detalle_Ubicacion collections. Once a reference has been loaded or
 * assigned, its raw id can no longer be set directly.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Collections.Generic;
using System.ComponentModel;

namespace MiServicio
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Detalle_Ubicacion")]
	public class Detalle_Ubicacion : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Every change notification reuses this single static instance with an empty property
		/// name, so no allocation happens per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IdDetalle_Ubicacion;
		
		private int _IdUbicacion;
		
		private int _IdEmpresa;
		
		private string _Hora_Inicio;
		
		private string _Hora_Fin;
		
		private Binary _Foto;
		
		private string _Latitud;
		
		private string _Longitug;
		
		private string _Fin_Latitud;
		
		private string _fin_Longitud;
		
		private Binary _Foto_Fin;
		
		private string _Edita;
		
		/// <summary>
		/// Starts out neither loaded nor assigned, so the IdEmpresa setter may be used freely until
		/// the Empresa reference is touched or loaded.
		/// </summary>
		private EntityRef<Empresa> _Empresa;

		private EntityRef<Ubicacion> _Ubicacion;

		#region Constructor
		public Detalle_Ubicacion()
		{
			// A default EntityRef has no entity and HasLoadedOrAssignedValue false; that state is
			// what the id setters and the association setters test.
			this._Empresa = default(EntityRef<Empresa>);
			this._Ubicacion = default(EntityRef<Ubicacion>);
		}
		#endregion

		
		/// <summary>
		/// The database generates this identity value. AutoSync.OnInsert makes LINQ to SQL read it
		/// back into the field after an insert, so it stays 0 on a new object until SubmitChanges.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdDetalle_Ubicacion", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IdDetalle_Ubicacion
		{
			get
			{
				return this._IdDetalle_Ubicacion;
			}
			set
			{
				if ((this._IdDetalle_Ubicacion != value))
				{
					this.SendPropertyChanging();
					this._IdDetalle_Ubicacion = value;
					this.SendPropertyChanged("IdDetalle_Ubicacion");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdUbicacion", DbType="Int NOT NULL")]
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
					// When the Ubicacion reference is already loaded or assigned, changing only
					// the id would leave the two out of step, so the setter throws; change the
					// Ubicacion property instead.
					if (this._Ubicacion.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._IdUbicacion = value;
					this.SendPropertyChanged("IdUbicacion");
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
		
		/// <summary>
		/// NOT NULL with CanBeNull=false, unlike Hora_Fin below, which may stay null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Hora_Inicio", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Hora_Inicio
		{
			get
			{
				return this._Hora_Inicio;
			}
			set
			{
				if ((this._Hora_Inicio != value))
				{
					this.SendPropertyChanging();
					this._Hora_Inicio = value;
					this.SendPropertyChanged("Hora_Inicio");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Hora_Fin", DbType="VarChar(50)")]
		public string Hora_Fin
		{
			get
			{
				return this._Hora_Fin;
			}
			set
			{
				if ((this._Hora_Fin != value))
				{
					this.SendPropertyChanging();
					this._Hora_Fin = value;
					this.SendPropertyChanged("Hora_Fin");
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves this image column out of the optimistic-concurrency comparison
		/// that LINQ to SQL makes on update and delete.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Foto", DbType="Image", UpdateCheck=UpdateCheck.Never)]
		public Binary Foto
		{
			get
			{
				return this._Foto;
			}
			set
			{
				if ((this._Foto != value))
				{
					this.SendPropertyChanging();
					this._Foto = value;
					this.SendPropertyChanged("Foto");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Latitud", DbType="VarChar(100)")]
		public string Latitud
		{
			get
			{
				return this._Latitud;
			}
			set
			{
				if ((this._Latitud != value))
				{
					this.SendPropertyChanging();
					this._Latitud = value;
					this.SendPropertyChanged("Latitud");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Longitug", DbType="VarChar(100)")]
		public string Longitug
		{
			get
			{
				return this._Longitug;
			}
			set
			{
				if ((this._Longitug != value))
				{
					this.SendPropertyChanging();
					this._Longitug = value;
					this.SendPropertyChanged("Longitug");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fin_Latitud", DbType="VarChar(50)")]
		public string Fin_Latitud
		{
			get
			{
				return this._Fin_Latitud;
			}
			set
			{
				if ((this._Fin_Latitud != value))
				{
					this.SendPropertyChanging();
					this._Fin_Latitud = value;
					this.SendPropertyChanged("Fin_Latitud");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fin_Longitud", DbType="VarChar(50)")]
		public string fin_Longitud
		{
			get
			{
				return this._fin_Longitud;
			}
			set
			{
				if ((this._fin_Longitud != value))
				{
					this.SendPropertyChanging();
					this._fin_Longitud = value;
					this.SendPropertyChanged("fin_Longitud");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Foto_Fin", DbType="Image", UpdateCheck=UpdateCheck.Never)]
		public Binary Foto_Fin
		{
			get
			{
				return this._Foto_Fin;
			}
			set
			{
				if ((this._Foto_Fin != value))
				{
					this.SendPropertyChanging();
					this._Foto_Fin = value;
					this.SendPropertyChanged("Foto_Fin");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Edita", DbType="VarChar(150)")]
		public string Edita
		{
			get
			{
				return this._Edita;
			}
			set
			{
				if ((this._Edita != value))
				{
					this.SendPropertyChanging();
					this._Edita = value;
					this.SendPropertyChanged("Edita");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Empresa_Detalle_Ubicacion", Storage="_Empresa", ThisKey="IdEmpresa", OtherKey="IdEmpresa", IsForeignKey=true)]
		public Empresa Empresa
		{
			get
			{
				return this._Empresa.Entity;
			}
			set
			{
				Empresa previousValue = this._Empresa.Entity;
				// The second test lets an assignment run even when the value equals the current
				// one, as long as the reference was never loaded or assigned. For example,
				// assigning null to a fresh object still marks the reference as assigned and sets
				// IdEmpresa to 0.
				if (((previousValue != value) 
							|| (this._Empresa.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove runs. Remove calls
						// Empresa.detach_Detalle_Ubicacion, which sets Empresa = null on this row
						// again; that re-entrant call finds null already stored and returns
						// without doing anything, which stops endless recursion.
						this._Empresa.Entity = null;
						previousValue.Detalle_Ubicacion.Remove(this);
					}
					this._Empresa.Entity = value;
					if ((value != null))
					{
						// Add calls Empresa.attach_Detalle_Ubicacion, which assigns this same
						// Empresa back to the property. Because the entity is already stored, the
						// re-entrant call is a no-op.
						value.Detalle_Ubicacion.Add(this);
						// The field is written directly, because the IdEmpresa setter would throw
						// now that the reference is assigned; as a result, only an "Empresa"
						// change is announced. For example, assigning an Empresa whose IdEmpresa
						// is 7 sets the field to 7.
						this._IdEmpresa = value.IdEmpresa;
					}
					else
					{
						// A cleared reference leaves the non-nullable key at 0.
						this._IdEmpresa = default(int);
					}
					this.SendPropertyChanged("Empresa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Ubicacion_Detalle_Ubicacion", Storage="_Ubicacion", ThisKey="IdUbicacion", OtherKey="IdUbicacion", IsForeignKey=true)]
		public Ubicacion Ubicacion
		{
			get
			{
				return this._Ubicacion.Entity;
			}
			set
			{
				Ubicacion previousValue = this._Ubicacion.Entity;
				// This is the same pattern as Empresa above: detach from the old parent, attach to
				// the new one, and copy its IdUbicacion, or 0 when the value is null.
				if (((previousValue != value) 
							|| (this._Ubicacion.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Ubicacion.Entity = null;
						previousValue.Detalle_Ubicacion.Remove(this);
					}
					this._Ubicacion.Entity = value;
					if ((value != null))
					{
						value.Detalle_Ubicacion.Add(this);
						this._IdUbicacion = value.IdUbicacion;
					}
					else
					{
						this._IdUbicacion = default(int);
					}
					this.SendPropertyChanged("Ubicacion");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

		#region Helpers
		/// <summary>
		/// Raised before every field write, so a tracking DataContext can snapshot the original
		/// values; without a subscriber it does nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A fresh args object carrying the property name is created for each notification, unlike
		/// the shared empty args used for PropertyChanging.
		/// </summary>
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

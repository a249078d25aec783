/*
 * Maps a dbo.Eventos row: an entry with a required start time Inicio, an optional end time Fin, an
 * all-day flag and an optional colour string, optionally owned by one Usuario. The owner link is
 * nullable throughout: IdUsuario is int? and the column allows NULL, so an event can exist with no
 * user. Column setters raise PropertyChanging before and PropertyChanged after each real change.
 * The Usuario setter keeps IdUsuario and the user's Eventos collection in line with the reference.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace MiServicio
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Eventos")]
	public class Eventos : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IdEvento;
		
		private System.Nullable<int> _IdUsuario;
		
		private string _Empresa;
		
		private System.DateTime _Inicio;
		
		private System.Nullable<System.DateTime> _Fin;
		
		private bool _Todo_Dia;
		
		private string _Color;
		
		private EntityRef<Usuario> _Usuario;

		#region Constructor
		public Eventos()
		{
			this._Usuario = default(EntityRef<Usuario>);
		}
		#endregion

		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdEvento", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IdEvento
		{
			get
			{
				return this._IdEvento;
			}
			set
			{
				if ((this._IdEvento != value))
				{
					this.SendPropertyChanging();
					this._IdEvento = value;
					this.SendPropertyChanged("IdEvento");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdUsuario", DbType="Int")]
		public System.Nullable<int> IdUsuario
		{
			get
			{
				return this._IdUsuario;
			}
			set
			{
				// Lifted comparison on int?: null against null counts as equal and raises nothing,
				// while null against 5 counts as a change.
				if ((this._IdUsuario != value))
				{
					// Once Usuario has been loaded or assigned, the key can only change through
					// that reference; a direct change throws.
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
		/// Plain text column, not a link to the Empresa entity; nothing here ties it to an Empresa
		/// row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Empresa", DbType="VarChar(50)")]
		public string Empresa
		{
			get
			{
				return this._Empresa;
			}
			set
			{
				if ((this._Empresa != value))
				{
					this.SendPropertyChanging();
					this._Empresa = value;
					this.SendPropertyChanged("Empresa");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Inicio", DbType="DateTime NOT NULL")]
		public System.DateTime Inicio
		{
			get
			{
				return this._Inicio;
			}
			set
			{
				if ((this._Inicio != value))
				{
					this.SendPropertyChanging();
					this._Inicio = value;
					this.SendPropertyChanged("Inicio");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fin", DbType="DateTime")]
		public System.Nullable<System.DateTime> Fin
		{
			get
			{
				return this._Fin;
			}
			set
			{
				// Stored as given with no comparison against Inicio; null is written as NULL in
				// the column.
				if ((this._Fin != value))
				{
					this.SendPropertyChanging();
					this._Fin = value;
					this.SendPropertyChanged("Fin");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Todo_Dia", DbType="Bit NOT NULL")]
		public bool Todo_Dia
		{
			get
			{
				return this._Todo_Dia;
			}
			set
			{
				if ((this._Todo_Dia != value))
				{
					this.SendPropertyChanging();
					this._Todo_Dia = value;
					this.SendPropertyChanged("Todo_Dia");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Color", DbType="VarChar(20)")]
		public string Color
		{
			get
			{
				return this._Color;
			}
			set
			{
				if ((this._Color != value))
				{
					this.SendPropertyChanging();
					this._Color = value;
					this.SendPropertyChanged("Color");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Usuario_Eventos", Storage="_Usuario", ThisKey="IdUsuario", OtherKey="IdUsuario", IsForeignKey=true)]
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
						// Clearing first means that a callback from Remove which sets Usuario to
						// null finds nothing to change.
						this._Usuario.Entity = null;
						previousValue.Eventos.Remove(this);
					}
					// Set before Add so that, if Add calls back into this setter with the same
					// user, the guard sees previousValue equal to value on an assigned reference
					// and does nothing.
					this._Usuario.Entity = value;
					if ((value != null))
					{
						value.Eventos.Add(this);
						this._IdUsuario = value.IdUsuario;
					}
					else
					{
						// default(int?) is null, so detaching the user leaves IdUsuario null
						// rather than 0.
						this._IdUsuario = default(Nullable<int>);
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
	}
}

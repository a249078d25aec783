/*
 * Maps a dbo.Tipo_Horario row with an identity key, a required description and an int Estado, and
 * no associations. Each setter compares first; only on a real change does it raise
 * PropertyChanging, write the field, then raise PropertyChanged with its name. As a result,
 * subscribers still see the old value at the first event and the new one at the second.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace MiServicio
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Tipo_Horario")]
	public class Tipo_Horario : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _IdTipoHorario;
		
		private string _Descripcion;
		
		private int _Estado;

		#region Constructor
		public Tipo_Horario()
		{
		}
		#endregion

		
		/// <summary>
		/// Filled by the database on insert and read back through AutoSync.OnInsert; 0 on an object
		/// not yet saved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IdTipoHorario", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int IdTipoHorario
		{
			get
			{
				return this._IdTipoHorario;
			}
			set
			{
				if ((this._IdTipoHorario != value))
				{
					this.SendPropertyChanging();
					this._IdTipoHorario = value;
					this.SendPropertyChanged("IdTipoHorario");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Descripcion", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Descripcion
		{
			get
			{
				return this._Descripcion;
			}
			set
			{
				if ((this._Descripcion != value))
				{
					this.SendPropertyChanging();
					this._Descripcion = value;
					this.SendPropertyChanged("Descripcion");
				}
			}
		}
		
		/// <summary>
		/// Stored as an int column; the setter accepts any int value.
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

		#region Helpers
		/// <summary>
		/// Raised with the shared empty-name args before any field is written, which is when the
		/// change tracker can still read the old values.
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

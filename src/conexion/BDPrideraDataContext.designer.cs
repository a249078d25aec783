#pragma warning disable 1591

namespace MiServicio
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="DBPridera")]
	public partial class BDPrideraDataContext : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
    #region Definiciones de métodos de extensibilidad
    partial void OnCreated();
    #endregion
		
    #region Constructores Extensibilidad
    public BDPrideraDataContext() : 
				base(global::System.Configuration.ConfigurationManager.ConnectionStrings["DBPrideraConnectionString"].ConnectionString, mappingSource)
		{
			OnCreated();
		}
		
		public BDPrideraDataContext(string connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public BDPrideraDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public BDPrideraDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public BDPrideraDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
    #endregion

		public System.Data.Linq.Table<Usuario> Usuario
		{
			get
			{
				return this.GetTable<Usuario>();
			}
		}
		
		public System.Data.Linq.Table<Detalle_Ubicacion> Detalle_Ubicacion
		{
			get
			{
				return this.GetTable<Detalle_Ubicacion>();
			}
		}
		
		public System.Data.Linq.Table<Empresa> Empresa
		{
			get
			{
				return this.GetTable<Empresa>();
			}
		}
		
		public System.Data.Linq.Table<Rol> Rol
		{
			get
			{
				return this.GetTable<Rol>();
			}
		}
		
		public System.Data.Linq.Table<Area> Area
		{
			get
			{
				return this.GetTable<Area>();
			}
		}
		
		public System.Data.Linq.Table<Ubicacion> Ubicacion
		{
			get
			{
				return this.GetTable<Ubicacion>();
			}
		}
		
		public System.Data.Linq.Table<Menu> Menu
		{
			get
			{
				return this.GetTable<Menu>();
			}
		}
		
		public System.Data.Linq.Table<Permisos> Permisos
		{
			get
			{
				return this.GetTable<Permisos>();
			}
		}
		
		public System.Data.Linq.Table<Correos> Correos
		{
			get
			{
				return this.GetTable<Correos>();
			}
		}
		
		public System.Data.Linq.Table<Eventos> Eventos
		{
			get
			{
				return this.GetTable<Eventos>();
			}
		}
		
		public System.Data.Linq.Table<UbicacionEmpresa> UbicacionEmpresa
		{
			get
			{
				return this.GetTable<UbicacionEmpresa>();
			}
		}
		
		public System.Data.Linq.Table<Tipo_Horario> Tipo_Horario
		{
			get
			{
				return this.GetTable<Tipo_Horario>();
			}
		}
		
		public System.Data.Linq.Table<UsuarioEmpresa> UsuarioEmpresa
		{
			get
			{
				return this.GetTable<UsuarioEmpresa>();
			}
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_Empresa_Buscar")]
		public ISingleResult<sp_Empresa_BuscarResult> sp_Empresa_Buscar([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string texto)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), texto);
			return ((ISingleResult<sp_Empresa_BuscarResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_Usuario_Insertar")]
		public int sp_Usuario_Insertar([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rol, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string apellidos, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string nombres, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string tipo_Doc, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(15)")] string num_Doc, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(150)")] string direccion, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(9)")] string celular, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string usuario, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(100)")] string contraseña, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idarea)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), rol, apellidos, nombres, tipo_Doc, num_Doc, direccion, celular, usuario, contraseña, idarea);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_Usuario_Modificar")]
		public int sp_Usuario_Modificar([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idUsuario, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rol, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string apellidos, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string nombres, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string tipo_Doc, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(15)")] string num_Doc, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(150)")] string direccion, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(9)")] string celular, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string usuario, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(100)")] string contraseña, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idarea)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idUsuario, rol, apellidos, nombres, tipo_Doc, num_Doc, direccion, celular, usuario, contraseña, idarea);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_ActualizarContraseña")]
		public int sp_ActualizarContraseña([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idUsuario, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rol, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string apellidos, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string nombres, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string tipo_Doc, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(15)")] string num_Doc, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(150)")] string direccion, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(9)")] string celular, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string usuario, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(100)")] string contraseña, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idarea)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idUsuario, rol, apellidos, nombres, tipo_Doc, num_Doc, direccion, celular, usuario, contraseña, idarea);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_Usuario_Eliminar")]
		public int sp_Usuario_Eliminar([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idusuario)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idusuario);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_UsuarioEmpresa_Eliminar")]
		public int sp_UsuarioEmpresa_Eliminar([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idusuarioempresa)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idusuarioempresa);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_UsuarioEmpresa_Editar")]
		public int sp_UsuarioEmpresa_Editar([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idusuem, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idusuario, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idempresa)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idusuem, idusuario, idempresa);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_Empresa_Mostrar")]
		public ISingleResult<sp_Empresa_MostrarResult> sp_Empresa_Mostrar()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<sp_Empresa_MostrarResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_Empresa_Modificar")]
		public int sp_Empresa_Modificar([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idEmpresa, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string nombre, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string ruc, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(300)")] string direccion)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idEmpresa, nombre, ruc, direccion);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_Empresa_Insertar")]
		public int sp_Empresa_Insertar([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string nombre, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string ruc, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string direccion)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nombre, ruc, direccion);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_Empresa_Eliminar")]
		public int sp_Empresa_Eliminar([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idempresa)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idempresa);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_Empresa_RecuperarDatos")]
		public ISingleResult<sp_Empresa_RecuperarDatosResult> sp_Empresa_RecuperarDatos([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idempresa)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idempresa);
			return ((ISingleResult<sp_Empresa_RecuperarDatosResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_Empresa_Editar")]
		public int sp_Empresa_Editar([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idEmpresa, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string nombre, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string ruc, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(300)")] string direccion, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string latitud, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string longitud, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string radio)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idEmpresa, nombre, ruc, direccion, latitud, longitud, radio);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_ListarEmpresa_Marcar")]
		public ISingleResult<sp_ListarEmpresa_MarcarResult> sp_ListarEmpresa_Marcar([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idempresa)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idempresa);
			return ((ISingleResult<sp_ListarEmpresa_MarcarResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_FinalizarServicio")]
		public int sp_FinalizarServicio([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idubicacion, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string horafin, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string fin_Latitud, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string fin_Longitud, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Image")] System.Data.Linq.Binary fin_Foto)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idubicacion, horafin, fin_Latitud, fin_Longitud, fin_Foto);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_Ultima_Marcacion")]
		public ISingleResult<sp_Ultima_MarcacionResult> sp_Ultima_Marcacion([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idusuario)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idusuario);
			return ((ISingleResult<sp_Ultima_MarcacionResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_Ultima_Ubicacion")]
		public ISingleResult<sp_Ultima_UbicacionResult> sp_Ultima_Ubicacion([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idusuario)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idusuario);
			return ((ISingleResult<sp_Ultima_UbicacionResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_Permisos_Mostrar")]
		public ISingleResult<sp_Permisos_MostrarResult> sp_Permisos_Mostrar([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idrol)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idrol);
			return ((ISingleResult<sp_Permisos_MostrarResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_Rol_Mostrar")]
		public ISingleResult<sp_Rol_MostrarResult> sp_Rol_Mostrar()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<sp_Rol_MostrarResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_Rol_Editar")]
		public int sp_Rol_Editar([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idRol, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idarea, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string rol)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idRol, idarea, rol);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_RegistrarRol")]
		public int sp_RegistrarRol([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string rol, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idarea, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Resultado", DbType="Bit")] System.Nullable<bool> resultado)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), rol, idarea, resultado);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_Correo_Empresa")]
		public ISingleResult<sp_Correo_EmpresaResult> sp_Correo_Empresa([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idempresa)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idempresa);
			return ((ISingleResult<sp_Correo_EmpresaResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_UsuarioId")]
		public ISingleResult<sp_UsuarioIdResult> sp_UsuarioId([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(200)")] string usuario)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), usuario);
			return ((ISingleResult<sp_UsuarioIdResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_Obtener_Marcacion")]
		public ISingleResult<sp_Obtener_MarcacionResult> sp_Obtener_Marcacion([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> id)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), id);
			return ((ISingleResult<sp_Obtener_MarcacionResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_DetalleUbicacion_Editar")]
		public int sp_DetalleUbicacion_Editar([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string hinicio, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string hfin, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(150)")] string edita)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), id, hinicio, hfin, edita);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_Horario_Mostrar")]
		public ISingleResult<sp_Horario_MostrarResult> sp_Horario_Mostrar([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idusuario)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idusuario);
			return ((ISingleResult<sp_Horario_MostrarResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_HorarioEmpresa_Mostrar")]
		public ISingleResult<sp_HorarioEmpresa_MostrarResult> sp_HorarioEmpresa_Mostrar([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string empresa)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), empresa);
			return ((ISingleResult<sp_HorarioEmpresa_MostrarResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_HorarioUsuario_Mostrar")]
		public ISingleResult<sp_HorarioUsuario_MostrarResult> sp_HorarioUsuario_Mostrar([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string empresa, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(100)")] string usuario)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), empresa, usuario);
			return ((ISingleResult<sp_HorarioUsuario_MostrarResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_DetalleUbicacion_Mostrar")]
		public ISingleResult<sp_DetalleUbicacion_MostrarResult> sp_DetalleUbicacion_Mostrar([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idarea)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idarea);
			return ((ISingleResult<sp_DetalleUbicacion_MostrarResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_Buscar_DetalleMarcacion")]
		public ISingleResult<sp_Buscar_DetalleMarcacionResult> sp_Buscar_DetalleMarcacion([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idarea, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> fechainicio, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> fechafin)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idarea, fechainicio, fechafin);
			return ((ISingleResult<sp_Buscar_DetalleMarcacionResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_Horario_Aprobar")]
		public int sp_Horario_Aprobar([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idusuario, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string empresa)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idusuario, empresa);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_Usuario_Mostrar")]
		public ISingleResult<sp_Usuario_MostrarResult> sp_Usuario_Mostrar([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idarea)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idarea);
			return ((ISingleResult<sp_Usuario_MostrarResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_Listar_EventosMes")]
		public ISingleResult<sp_Listar_EventosMesResult> sp_Listar_EventosMes([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> id)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), id);
			return ((ISingleResult<sp_Listar_EventosMesResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_ListarEmpresa_Usuario")]
		public ISingleResult<sp_ListarEmpresa_UsuarioResult> sp_ListarEmpresa_Usuario([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idusuario)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idusuario);
			return ((ISingleResult<sp_ListarEmpresa_UsuarioResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_UsuarioEmpresa_Insertar")]
		public int sp_UsuarioEmpresa_Insertar([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idusuario, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idempresa, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idtipohorario)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idusuario, idempresa, idtipohorario);
			return ((int)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591

/*
 * Declares plain row types that LINQ to SQL fills from query result sets, one property per column.
 * No [Column] gives a Name, so each property binds by its own name to the result column of the
 * same name, and renaming either side breaks the mapping. The types hold no logic. Several share
 * identical columns yet stay distinct types, so rows of one don't pass as another without copying.
 */
using System.Data.Linq.Mapping;

namespace MiServicio
{
    /// <summary>
    /// Slim company row with only id, name and RUC, lacking the address and coordinate columns of
    /// the fuller company rows.
    /// </summary>
    public class sp_Empresa_BuscarResult
    {
        [Column] public int IdEmpresa { get; set; }
        [Column] public string Nombre { get; set; }
        [Column] public string RUC { get; set; }
    }

    /// <summary>
    /// Full company row; Latitud, Longitud and Radio arrive as strings, so any numeric use has to
    /// parse them first.
    /// </summary>
    public class sp_Empresa_MostrarResult
    {
        [Column] public int IdEmpresa { get; set; }
        [Column] public string Nombre { get; set; }
        [Column] public string RUC { get; set; }
        [Column] public string Direccion { get; set; }
        [Column] public string Latitud { get; set; }
        [Column] public string Longitud { get; set; }
        [Column] public string Radio { get; set; }
    }

    /// <summary>
    /// Same columns and types as sp_Empresa_MostrarResult, but a separate type.
    /// </summary>
    public class sp_Empresa_RecuperarDatosResult
    {
        [Column] public int IdEmpresa { get; set; }
        [Column] public string Nombre { get; set; }
        [Column] public string RUC { get; set; }
        [Column] public string Direccion { get; set; }
        [Column] public string Latitud { get; set; }
        [Column] public string Longitud { get; set; }
        [Column] public string Radio { get; set; }
    }

    /// <summary>
    /// Company row with name and the three string coordinate columns, but no RUC or address.
    /// </summary>
    public class sp_ListarEmpresa_MarcarResult
    {
        [Column] public int IdEmpresa { get; set; }
        [Column] public string Nombre { get; set; }
        [Column] public string Latitud { get; set; }
        [Column] public string Longitud { get; set; }
        [Column] public string Radio { get; set; }
    }

    /// <summary>
    /// Pairs an IdUbicacion with one IdDetalle_Ubicacion; the company comes back as a name string
    /// rather than an id.
    /// </summary>
    public class sp_Ultima_MarcacionResult
    {
        [Column] public int IdUbicacion { get; set; }
        [Column] public int IdDetalle_Ubicacion { get; set; }
        [Column] public string Empresa { get; set; }
        [Column] public System.DateTime Fecha { get; set; }
        /// <summary>
        /// Hora_Inicio and Hora_Fin are strings beside a DateTime Fecha, so the day and the hours
        /// are held in different forms.
        /// </summary>
        [Column] public string Hora_Inicio { get; set; }
        [Column] public string Hora_Fin { get; set; }
    }

    /// <summary>
    /// Row with IdEmpresa plus coordinates as strings.
    /// </summary>
    public class sp_Ultima_UbicacionResult
    {
        [Column] public int IdUbicacion { get; set; }
        [Column] public int IdDetalle_Ubicacion { get; set; }
        [Column] public int IdEmpresa { get; set; }
        [Column] public string Latitud { get; set; }
        /// <summary>
        /// Longitug binds only to a result column spelled exactly this way.
        /// </summary>
        [Column] public string Longitug { get; set; }
    }

    /// <summary>
    /// Permission row pairing a menu id, label and Url with a required Activo flag.
    /// </summary>
    public class sp_Permisos_MostrarResult
    {
        [Column] public int IdPermisos { get; set; }
        [Column] public int IdMenu { get; set; }
        [Column] public string Menu { get; set; }
        [Column] public string Url { get; set; }
        [Column] public bool Activo { get; set; }
    }

    public class sp_Rol_MostrarResult
    {
        [Column] public int IdRol { get; set; }
        [Column] public string Rol { get; set; }
        /// <summary>
        /// IdArea is nullable, so a role row may arrive without an area id, while Area is a string.
        /// </summary>
        [Column] public System.Nullable<int> IdArea { get; set; }
        [Column] public string Area { get; set; }
    }

    /// <summary>
    /// Single-column row holding one Correo string.
    /// </summary>
    public class sp_Correo_EmpresaResult
    {
        [Column] public string Correo { get; set; }
    }

    /// <summary>
    /// Single-column row holding one IdUsuario.
    /// </summary>
    public class sp_UsuarioIdResult
    {
        [Column] public int IdUsuario { get; set; }
    }

    /// <summary>
    /// Detail row naming user and company as strings, with the same columns as
    /// sp_DetalleUbicacion_MostrarResult and sp_Buscar_DetalleMarcacionResult.
    /// </summary>
    public class sp_Obtener_MarcacionResult
    {
        [Column] public int IdDetalle_Ubicacion { get; set; }
        [Column] public string Usuario { get; set; }
        [Column] public string Empresa { get; set; }
        [Column] public System.DateTime Fecha { get; set; }
        [Column] public string Hora_Inicio { get; set; }
        [Column] public string Hora_Fin { get; set; }
        /// <summary>
        /// Edita is a string column, not a bool.
        /// </summary>
        [Column] public string Edita { get; set; }
    }

    /// <summary>
    /// Event row keyed by IdEvento with the company as a name.
    /// </summary>
    public class sp_Horario_MostrarResult
    {
        [Column] public int IdEvento { get; set; }
        [Column] public string Empresa { get; set; }
        [Column] public System.DateTime Inicio { get; set; }
        /// <summary>
        /// Fin is nullable, so a row may carry a start without an end.
        /// </summary>
        [Column] public System.Nullable<System.DateTime> Fin { get; set; }
        [Column] public bool Todo_Dia { get; set; }
        [Column] public string Color { get; set; }
        [Column] public bool Estado { get; set; }
    }

    /// <summary>
    /// Same columns as sp_HorarioUsuario_MostrarResult; IdUsuario is nullable, so a row can come
    /// with no user id.
    /// </summary>
    public class sp_HorarioEmpresa_MostrarResult
    {
        [Column] public int IdEvento { get; set; }
        [Column] public System.Nullable<int> IdUsuario { get; set; }
        [Column] public string Usuario { get; set; }
        [Column] public System.DateTime Inicio { get; set; }
        [Column] public System.Nullable<System.DateTime> Fin { get; set; }
        [Column] public bool Todo_Dia { get; set; }
        [Column] public string Color { get; set; }
        [Column] public bool Estado { get; set; }
    }

    public class sp_HorarioUsuario_MostrarResult
    {
        [Column] public int IdEvento { get; set; }
        [Column] public System.Nullable<int> IdUsuario { get; set; }
        [Column] public string Usuario { get; set; }
        [Column] public System.DateTime Inicio { get; set; }
        [Column] public System.Nullable<System.DateTime> Fin { get; set; }
        [Column] public bool Todo_Dia { get; set; }
        [Column] public string Color { get; set; }
        [Column] public bool Estado { get; set; }
    }

    /// <summary>
    /// Same columns as sp_Obtener_MarcacionResult; Hora_Inicio and Hora_Fin are strings.
    /// </summary>
    public class sp_DetalleUbicacion_MostrarResult
    {
        [Column] public int IdDetalle_Ubicacion { get; set; }
        [Column] public string Usuario { get; set; }
        [Column] public string Empresa { get; set; }
        [Column] public System.DateTime Fecha { get; set; }
        [Column] public string Hora_Inicio { get; set; }
        [Column] public string Hora_Fin { get; set; }
        [Column] public string Edita { get; set; }
    }

    /// <summary>
    /// Same columns as sp_DetalleUbicacion_MostrarResult, kept as its own type.
    /// </summary>
    public class sp_Buscar_DetalleMarcacionResult
    {
        [Column] public int IdDetalle_Ubicacion { get; set; }
        [Column] public string Usuario { get; set; }
        [Column] public string Empresa { get; set; }
        [Column] public System.DateTime Fecha { get; set; }
        [Column] public string Hora_Inicio { get; set; }
        [Column] public string Hora_Fin { get; set; }
        [Column] public string Edita { get; set; }
    }

    /// <summary>
    /// User listing row giving role and area as names rather than ids, with a required Estado flag.
    /// </summary>
    public class sp_Usuario_MostrarResult
    {
        [Column] public int IdUsuario { get; set; }
        [Column] public string Apellidos { get; set; }
        [Column] public string Nombres { get; set; }
        [Column] public string Num_Doc { get; set; }
        [Column] public string Usuario { get; set; }
        [Column] public string Rol { get; set; }
        [Column] public string Area { get; set; }
        [Column] public bool Estado { get; set; }
    }

    public class sp_Listar_EventosMesResult
    {
        [Column] public int IdEvento { get; set; }
        [Column] public string Empresa { get; set; }
        [Column] public System.DateTime Inicio { get; set; }
        [Column] public System.Nullable<System.DateTime> Fin { get; set; }
        [Column] public bool Estado { get; set; }
    }

    /// <summary>
    /// Links a company to a user through IdUsuarioEmpresa; Tipo_Horario is a free string.
    /// </summary>
    public class sp_ListarEmpresa_UsuarioResult
    {
        [Column] public int IdUsuarioEmpresa { get; set; }
        [Column] public int IdEmpresa { get; set; }
        [Column] public string Nombre { get; set; }
        [Column] public string Tipo_Horario { get; set; }
    }
}

/*
 * Plain property bag of user fields, with no table mapping, change events or checks on any value.
 */
namespace MiServicio.Models
{
    public class User
    {
        public int IdUsuario { get; set; }
        public string Nombres { get; set; }
        public string Usuario { get; set; }
        public string Contraseña { get; set; }
        public int IdRol { get; set; }
        public int IdArea { get; set; }
    }
}

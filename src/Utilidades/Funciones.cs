/*
 * Looks up a user by id and a user's role name, each call opening and disposing its own data
 * context.
 */
using System.Linq;

namespace MiServicio.Utilidades
{
    public class Funciones
    {
        public static Usuario Getidusuario(int id)
        {
            using (BDPrideraDataContext db = new BDPrideraDataContext())
            {
                // First throws when no user has this id.
                return db.Usuario.Where(s => s.IdUsuario == id).First();
            }
        }

        public static string GetUserRole(Usuario usuario)
        {
            using (BDPrideraDataContext db = new BDPrideraDataContext())
            {
                // Returns null when no role matches.
                return db.Rol.Where(s => s.IdRol == usuario.IdRol).Select(s => s.Rol1).FirstOrDefault();
            }
        }
    }
}

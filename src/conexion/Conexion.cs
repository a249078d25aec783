/*
 * Exposes the configured database connection string, read once when the class is first used.
 */
using System.Configuration;

namespace MiServicio
{
    public class Conexion
    {
        public static string CN = ConfigurationManager.ConnectionStrings["DBPrideraConnectionString"].ConnectionString;
    }
}

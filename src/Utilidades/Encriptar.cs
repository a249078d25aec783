/*
 * Hashes a string with SHA-256 over its UTF-8 bytes and returns the digest as 64 lowercase hex
 * characters; null is hashed like empty input.
 */
using System.Security.Cryptography;
using System.Text;

namespace MiServicio.Utilidades
{
    public class Encriptar
    {
        public static string GetSHA256(string str)
        {
            using (SHA256 sha256 = SHA256.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in sha256.ComputeHash(Encoding.UTF8.GetBytes(str ?? "")))
                {
                    // "x2" writes each byte as two lowercase, zero-padded hex digits.
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}

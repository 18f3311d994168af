/*
 * Turns a text into its MD5 hash, written as 32 lower-case hexadecimal digits; the pages store it
 * as the student's password (MatKhau).
 */
using System.Security.Cryptography;
using System.Text;

namespace per.forever.project.studenthostel.Commom
{
    public class MD5HashGenerator
    {
        /// <summary>
        /// The text is read as UTF-8, so "admin" gives 21232f297a57a5a743894a0e4a801fc3.
        /// </summary>
        public static string GenerateKey(string sourceText)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(sourceText));
                StringBuilder key = new StringBuilder();
                foreach (byte b in hash)
                {
                    key.Append(b.ToString("x2"));
                }
                return key.ToString();
            }
        }
    }
}

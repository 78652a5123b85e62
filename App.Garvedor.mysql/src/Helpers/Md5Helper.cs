using System.Text;
using System.Security.Cryptography;

namespace App.Garvedor.mysql.Helpers
{
    /// <summary>
    /// Contiene metodi statici di utilità per gestire la codifica MD5.
    /// </summary>
    public static class Md5Helper
    {
        #region "Md5"

        /// <summary>
        /// Calcola l'hash della stringa specificata.
        /// </summary>
        /// <param name="input">Stringa d'input.</param>
        /// <returns>Hash MD5.</returns>
        public static string CalcolaHash(string input)
        {
            using (var md5 = MD5.Create())
            {
                // UTF-8 keeps every character distinct, so "é" and "?" hash apart. A null input
                // throws ArgumentNullException.
                byte[] inputBytes = Encoding.UTF8.GetBytes(input);
                byte[] hash = md5.ComputeHash(inputBytes);

                return BytesToHexString(hash);
            }
        }

        /// <summary>
        /// Restituisce la stringa esadecimale rappresentativa dei byte di input.
        /// </summary>
        private static string BytesToHexString(byte[] input)
        {
            // The result is always 32 uppercase hex characters, two per byte, e.g. byte 10 becomes
            // "0A".
            string hex = string.Empty;

            foreach (byte x in input)
            {
                hex += string.Format("{0:X2}", x);
            }

            return hex;
        }

        #endregion "Md5"
    }
}

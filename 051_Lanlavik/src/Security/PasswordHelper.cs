using System;
using System.Linq;
using System.Text;

namespace Lanlavik.Security
{
    /// <summary>
    /// Helper methods for password crypting.
    /// </summary>
    public static class PasswordHelper
    {
        /// <summary>
        /// Creates a password using fixed salt. Use this to crypt the client password when making authentication.
        /// </summary>
        /// <param name="password">The unencrypted password.</param>
        /// <returns>The crypted password with PBKDF2 using 2000 rounds.</returns>
        public static string CryptPassword(this string password)
        {
            if (password == null)
            {
                password = string.Empty;
            }
            return PasswordSecurity.EncodePassword(EncodePasswordType.PBKDF2, password, SaltType.Constant);
        }

        /// <summary>
        /// Encodes the given crypted password by using random salt. Should be used before storing it in the database.
        /// </summary>
        /// <param name="cryptedPassword">The password crypted using CryptPassword.</param>
        /// <returns>Base64 representation of randomly salted SHA256 encoded password.</returns>
        public static string EncodePassword(this string cryptedPassword)
        {
            return PasswordSecurity.EncodePassword(
                EncodePasswordType.SHA256,
                cryptedPassword,
                SaltType.Random);
        }

        /// <summary>
        /// Compares a crypted password with a base64 string retrived from e.g. the database.
        /// First convert it to base64 and extract the saltbytes to generate new hash for the given password.
        /// </summary>
        /// <param name="cryptedPassword">Encrypted data as with <see cref="CryptPassword"/></param>
        /// <param name="encodedPassword">This must be the result of <see cref="EncodePassword"/></param>
        /// <returns></returns>
        public static bool CheckPassword(this string cryptedPassword, string encodedPassword)
        {
            return PasswordSecurity.CheckPassword(
                EncodePasswordType.SHA256,
                cryptedPassword,
                encodedPassword,
                SaltType.Random);
        }

        /// <summary>
        /// Get high security password.
        /// </summary>
        /// <param name="listC"></param>
        /// <param name="listM"></param>
        /// <param name="listMin"></param>
        /// <returns></returns>
        public static StringBuilder GetPassword(string listC, string listM, string listMin)
        {
            if (string.IsNullOrEmpty(listC))
            {
                throw new ArgumentException("'listC' cannot be null or empty.", "listC"); 
            }
            if (string.IsNullOrEmpty(listM))
            {
                throw new ArgumentException("'listM' cannot be null or empty.", "listM");
            }
            if (string.IsNullOrEmpty(listMin))
            {
                throw new ArgumentException("'listMin' cannot be null or empty.", "listMin");
            }

            var result = new StringBuilder();
            
            for (int i = 0; i < 15; i++)
            {
                switch (i)
                {
                    case 0:
                        result.Append(listM.Substring(0, 1));
                        break;
                    case 1:
                        result.Append(listC.Substring(0, 1));
                        break;
                    case 2:
                        result.Append(listC.Substring(1, 1));
                        break;
                    case 3:
                        result.Append(listMin.Substring(0, 1));
                        break;
                    case 4:
                        result.Append(listMin.Substring(1, 1));
                        break;
                    case 5:
                        result.Append(listC.Substring(2, 1));
                        break;
                    case 6:
                        result.Append(listM.Substring(1, 1));
                        break;
                    case 7:
                        result.Append(listC.Substring(3, 1));
                        break;
                    case 8:
                        result.Append(listC.Substring(0, 1));
                        break;
                    case 9:
                        result.Append(listC.Substring(5, 1));
                        break;
                    case 10:
                        result.Append(listM.Substring(2, 1));
                        break;
                    case 11:
                        result.Append(listMin.Substring(2, 1));
                        break;
                    case 12:
                        result.Append(listMin.Substring(3, 1));
                        break;
                    case 13:
                        result.Append(listC.Substring(3, 1));
                        break;
                    case 14:
                        result.Append(listMin.Substring(1, 1));
                        break;
                }
            }

            return result;
        }
    }
}

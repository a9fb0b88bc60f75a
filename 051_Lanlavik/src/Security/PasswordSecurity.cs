using System;
using System.Security.Cryptography;
using System.Text;


namespace Lanlavik.Security
{
    /// <summary>
    /// You must use one of the static methods in <see cref="PasswordHelper"/>.
    /// </summary>
    internal static class PasswordSecurity
    {
        // degré de sécurité pour le cryptage SHA256.
        private const int SALT_BYTES = 24;

        // degré de sécurité pour le cryptage PBKDF2.
        private const int HASH_BYTES = 32;

        // degré de sécurité pour le cryptage PBKDF2.
        private const int PBKDF2_ITERATIONS = 2000;

        private static byte[] GetRandomSalt()
        {
            RNGCryptoServiceProvider randomNumberGenerator = new RNGCryptoServiceProvider();
            byte[] salt = new byte[SALT_BYTES];
            randomNumberGenerator.GetBytes(salt);

            return salt;
        }

        private static byte[] GetConstSalt()
        {
            return new byte[SALT_BYTES]
                       {
                           0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
                           0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
                       };
        }

        #region provate methods

        /// <summary>
        /// Encodes the given password using SHA256.
        /// Use this to store clean password or PBKDF2 encrypted data in a database.
        /// </summary>
        /// <param name="encodeType">Method used to encode the password</param>
        /// <param name="password">The password to encode. The empty string is a perfectly valid input. </param>
        /// <param name="saltType">Salt type for password</param>
        /// <returns>Base64 representation of encoded data including random salt</returns>
        internal static string EncodePassword(
            EncodePasswordType encodeType,
            string password,
            SaltType saltType)
        {
            byte[] salt;
            if (saltType == SaltType.Random)
            {
                salt = GetRandomSalt();
            }
            else
            {
                salt = GetConstSalt();
            }

            return EncodePassword(encodeType, password, salt, saltType == SaltType.Random);
        }

        /// <summary>
        /// Encodes the given password using the given salt.
        /// Use this to crypt an already PBKDF2 hashed input.
        /// </summary>
        /// <param name="encodeType"></param>
        /// <param name="password">The input to SHA256 crypt. PBKDF2 encoded data is recommended.</param>
        /// <param name="salt">Salt to be used for encoding</param>
        /// <param name="withSaltResult">If true, salt is added to result</param>
        /// <returns>Base64 representation of encoded data including given salt</returns>
        internal static string EncodePassword(
            EncodePasswordType encodeType,
            string password,
            byte[] salt,
            bool withSaltResult)
        {
            if (password == null)
            {
                throw new ArgumentNullException("password");
            }

            byte[] computedHash;
            if (encodeType == EncodePasswordType.PBKDF2)
            {
                computedHash = ComputePasswordWithPBKDF2(password, salt);
            }
            else
            {
                computedHash = ComputePasswordWithSHA256(password, salt);
            }

            if (withSaltResult)
            {
                byte[] crypted = new byte[SALT_BYTES + HASH_BYTES];
                Array.Copy(salt, 0, crypted, 0, SALT_BYTES);
                Array.Copy(computedHash, 0, crypted, SALT_BYTES, HASH_BYTES);

                return Convert.ToBase64String(crypted);
            }
            else
            {
                return Convert.ToBase64String(computedHash);
            }
        }

        private static byte[] ComputePasswordWithSHA256(string password, byte[] salt)
        {
            // Encode the password into an array of bytes 
            byte[] passwordBytes = Encoding.UTF8.GetBytes(password);

            byte[] plainTextWithSaltBytes = new byte[passwordBytes.Length + salt.Length];
            passwordBytes.CopyTo(plainTextWithSaltBytes, 0);
            salt.CopyTo(plainTextWithSaltBytes, passwordBytes.Length);

            return new SHA256Managed().ComputeHash(plainTextWithSaltBytes);
        }

        private static byte[] ComputePasswordWithPBKDF2(string password, byte[] salt)
        {
            Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(password, salt);
            pbkdf2.IterationCount = PBKDF2_ITERATIONS;

            return pbkdf2.GetBytes(HASH_BYTES);
        }

        /// <summary>
        /// Compares a password with a base64 string from e.g. database We first convert it to a base 64 array and extract the saltbytes to generate new hash for this password
        /// </summary>
        /// <param name="encodeType">Enum value of EncodePasswordType </param>
        /// <param name="password">Unencrypted password as given by User</param>
        /// <param name="goodHash">Base64 coded string containing salt and hash</param>
        /// <param name="saltType">Salt type</param>
        /// <returns></returns>
        internal static bool CheckPassword(EncodePasswordType encodeType, string password,
                                                                string goodHash, SaltType saltType)
        {
            if (password == null)
            {
                throw new ArgumentNullException("password");
            }

            if (string.IsNullOrEmpty(goodHash))
            {
                throw new ArgumentNullException("goodHash");
            }

            byte[] salt, hash, computedHash;

            if (saltType == SaltType.Random)
            {
                byte[] cryptedData = Convert.FromBase64String(goodHash);

                salt = new byte[SALT_BYTES];
                Array.Copy(cryptedData, salt, SALT_BYTES);

                hash = new byte[HASH_BYTES];
                Array.Copy(cryptedData, SALT_BYTES, hash, 0, HASH_BYTES);
            }
            else
            {
                salt = GetConstSalt();
                hash = Convert.FromBase64String(goodHash);
            }

            if (encodeType == EncodePasswordType.PBKDF2)
            {
                computedHash = ComputePasswordWithPBKDF2(password, salt);
            }
            else
            {
                computedHash = ComputePasswordWithSHA256(password, salt);
            }

            return SlowEquals(hash, computedHash);
        }

        // compare two bytes array
        private static bool SlowEquals(byte[] a, byte[] b)
        {
            uint diff = (uint)a.Length ^ (uint)b.Length;
            for (int i = 0; i < a.Length && i < b.Length; i++)
            {
                diff |= (uint)a[i] ^ (uint)b[i];
            }

            return diff == 0;
        }
        #endregion
    }
}

using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Lanlavik.Security.Cryptography
{

    /// <summary>
    /// Classe static de gestion de chiffrement symétrique
    /// </summary>
    public static class SymetricCryptography
    {
        #region Variables privées

        /// <summary>
        /// Clé simple et commune à l'ensemble des fonctions de chiffrement symétriques.
        /// </summary>
        private const string CommonSecretKey = "<COMMON_SECRET_KEY>";

        #endregion

        #region EncryptString methods : string <-> string base 64

        /// <summary>
        /// Méthode de chiffrable d'une chaine de caractère ( triple DES) avec une clé commune locale.
        /// </summary>
        /// <param name="textToCrypt">Chaine de caractère à chiffrer</param>
        /// <exception cref="System.ArgumentNullException">textToCrypt is null</exception>
        /// <exception cref="System.Security.Cryptography.CryptographicException">Une erreur est survenue dans la fonction de chiffrement</exception>
        /// <exception cref="System.ObjectDisposedException">L'objet EncryptString à été supprimé par une autre opération que le garbage collector</exception>
        /// <remarks>Le résultat obtenu est une chaine d'octets encodés en base 64. Pour convertir la chaine sécure en un tableau d'octets, utiliser Convert.FromBase64String.</remarks>
        /// <returns>Chaine sécurisée des données d'entrée (encodée en base 64).</returns>
        public static string EncryptString(string textToCrypt)
        {
            Requires.NotNull(textToCrypt, nameof(textToCrypt));

            return EncryptString(textToCrypt, CommonSecretKey, CommonSecretKey);
        }

        /// <summary>
        /// Méthode de chiffrable d'une chaine de caractère ( triple DES).
        /// </summary>
        /// <param name="textToCrypt">Chaine de caractère à chiffrer.</param>
        /// <param name="secretKey">Clé secrète pour chiffrer (tronquée ou complétée à 24 caractères).</param>
        /// <param name="initialisationVector">Vecteur d'initialisation (tronqué ou complété à 8 caractères).</param>
        /// <exception cref="System.ArgumentNullException">textToCrypt is null.</exception>
        /// <exception cref="System.ArgumentNullException">secretKey is null.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">InitialisationVector is empty or not optimal.</exception> 
        /// <exception cref="System.Security.Cryptography.CryptographicException">Une erreur est survenue dans la fonction de chiffrement</exception>
        /// <exception cref="System.ObjectDisposedException">L'objet EncryptString à été supprimé par une autre opération que le garbage collector</exception>
        /// <remarks>Le résultat obtenu est une chaine d'octets encodés en base 64. Pour convertir la chaine sécure en un tableau d'octets, utiliser Convert.FromBase64String.</remarks>
        /// <returns>Chaine sécurisée des données d'entrée (encodée en base 64).</returns>
        public static string EncryptString(string textToCrypt, string secretKey, string initialisationVector)
        {
            Requires.NotNull(textToCrypt, nameof(textToCrypt));
            Requires.NotNullOrEmpty(secretKey, nameof(secretKey));
            Requires.NotNullOrEmpty(initialisationVector, nameof(initialisationVector));

            string IV = string.Empty;
            string key = string.Empty;

            IV = initialisationVector;
            key = secretKey;

            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();

            if (IV.Length >= 8)
            {
                IV = IV.Substring(0, 8);
            }
            else
            {
                IV = IV.PadLeft(8);
            }

            if (key.Length >= 24)
            {
                key = key.Substring(0, 24);
            }
            else
            {
                key = key.PadLeft(24);
            }

            des.IV = Encoding.ASCII.GetBytes(IV);
            des.Key = Encoding.ASCII.GetBytes(key);

            byte[] result = null;
            MemoryStream ms = null;
            CryptoStream cs = null;

            try
            {
                ms = new MemoryStream();
                /* Faire attention aux notions suivantes:
                     Le Disposable n'est pas propagé au ICryptoTransform du TripleDES.
                     c'est pourquoi il faut gérer , ET disposer de TripleDESCryptoServiceProvider
                     Le cryptostream se comporte en tant qu'objet de manipulation de flux masquant ainsi le ICryptoTransform
                     aprés la fermture du cryptostream, il est nécessaire d'appeler un Dispose sur le TripleDESCryptoServiceProvider
                     Comme le fait le using plus bas*/

                cs = new CryptoStream(ms, des.CreateEncryptor(des.Key, des.IV), CryptoStreamMode.Write);

                /* le autoflush du using dispose (en fin de using) n'est PAS réalisé en opération final de CryptoStream puis de MemoryStream,
                 * est ce une anomalie, il faut rajouter un dispose sur les deux streaminformatio, pour s'assurer de la complétudes des flux,
                 * sans pour autant générer d'erreur*/
                using (var sw = new StreamWriter(cs))
                {
                    cs = null;
                    sw.Write(textToCrypt);
                }
                result = ms.ToArray();
                ms = null;
            }
            finally
            {
                cs?.Dispose();

                ms?.Dispose();
            }
            return Convert.ToBase64String(result);
        }

        /// <summary>
        /// Méthode de chiffrable d'une chaine de caractère ( triple DES).
        /// </summary>
        /// <param name="textToCrypt">Chaine de caractère à chiffrer.</param>
        /// <param name="secretKey">Clé secrète pour chiffrer (trois sous clé de taille identiques).</param>
        /// <param name="initialisationVector">Vecteur d'initialisation généré et retourné en sortie.</param>
        /// <exception cref="System.ArgumentNullException">textToCrypt is null.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">secretKey is emptyor not optimal.</exception> 
        /// <exception cref="System.Security.Cryptography.CryptographicException">Une erreur est survenue dans la fonction de chiffrement.</exception>
        /// <exception cref="System.ObjectDisposedException">L'objet EncryptString à été supprimé par une autre opération que le garbage collector.</exception>
        /// <remarks>Le résultat obtenu est une chaine d'octets encodés en base 64. Pour la convertir en tableau d'octets, utiliser Convert.FromBase64String.</remarks>
        /// <returns>Chaine chiffrée encodée en base 64.</returns>
        /// <summary>
        /// Chiffre avec la clé commune ; <paramref name="callerName"/> désigne l'appelant dans la
        /// trace d'un échec.
        /// </summary>
        public static string EncryptString(string textToCrypt, string callerName)
        {
            return TraceFailure(() => EncryptString(textToCrypt), "EncryptString", callerName);
        }

        /// <summary>
        /// Chiffre avec la clé et le vecteur donnés ; <paramref name="callerName"/> désigne l'appelant
        /// dans la trace d'un échec.
        /// </summary>
        public static string EncryptString(string textToCrypt, string secretKey, string initialisationVector, string callerName)
        {
            return TraceFailure(() => EncryptString(textToCrypt, secretKey, initialisationVector), "EncryptString", callerName);
        }

        /// <summary>
        /// Déchiffre avec la clé commune ; <paramref name="callerName"/> désigne l'appelant dans la
        /// trace d'un échec.
        /// </summary>
        public static string DecryptString(string textToDecrypt, string callerName)
        {
            return TraceFailure(() => DecryptString(textToDecrypt), "DecryptString", callerName);
        }

        /// <summary>
        /// Déchiffre avec la clé et le vecteur donnés ; <paramref name="callerName"/> désigne
        /// l'appelant dans la trace d'un échec.
        /// </summary>
        public static string DecryptString(string textToDecrypt, string secretKey, string initialisationVector, string callerName)
        {
            return TraceFailure(() => DecryptString(textToDecrypt, secretKey, initialisationVector), "DecryptString", callerName);
        }

        private static string TraceFailure(Func<string> operation, string operationName, string callerName)
        {
            try
            {
                return operation();
            }
            catch (Exception exception) when (exception is CryptographicException || exception is FormatException)
            {
                Lanlavik.Diagnostics.Trace.Write(exception, "SymetricCryptography." + operationName + " (" + callerName + ")");
                throw;
            }
        }

        public static string EncryptString(string textToCrypt, byte[] secretKey, out byte[] initialisationVector)
        {
            Requires.NotNull(textToCrypt, nameof(textToCrypt));
            Requires.NotNullOrEmpty(secretKey, nameof(secretKey));

            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
            des.GenerateIV();
            initialisationVector = des.IV;
            des.Key = secretKey;

            byte[] result = null;

            byte[] encoded = Encoding.UTF8.GetBytes(textToCrypt);
            ICryptoTransform transformTest = des.CreateEncryptor(secretKey, initialisationVector);
            result = transformTest.TransformFinalBlock(encoded, 0, encoded.Length);
            return Convert.ToBase64String(result);
        }
        #endregion

        #region DecryptString methods : string -> string

        /// <summary>
        /// Méthode de déchiffrable d'une chaine de caractère ( triple DES) avec une clé commune locale.
        /// </summary>
        /// <param name="textToDecrypt">Chaîne de caractère encodée à déchiffrer.</param>
        /// <exception cref="System.ArgumentNullException">toDecrypt is null.</exception>
        /// <exception cref="System.Security.Cryptography.CryptographicException">Une erreur est survenue dans la fonction de déchiffrement</exception>
        /// <exception cref="System.ObjectDisposedException">L'objet EncryptString à été supprimé par une autre opération que le garbage collector</exception>
        /// <remarks>Le résultat obtenu est une chaine de caractère en clair.</remarks>
        /// <returns>Chaine de caractère en clair.</returns>
        public static string DecryptString(string textToDecrypt)
        {
            Requires.NotNull(textToDecrypt, nameof(textToDecrypt));

            return DecryptString(textToDecrypt, CommonSecretKey, CommonSecretKey);
        }

        /// <summary>
        /// Méthode de déchiffrable d'une chaine de caractère ( triple DES).
        /// </summary>
        /// <param name="textToDecrypt">Chaîne de caractère encodée en base 64 à déchiffrer</param>
        /// <param name="secretKey">Clé secrète pour déchiffrer (tronquée ou complétée à 24 caractères).</param>
        /// <param name="initialisationVector">Vecteur d'initialisation (tronqué ou complété à 8 caractères).</param>
        /// <exception cref="System.ArgumentNullException">toDecrypt is null.</exception>
        /// <exception cref="System.ArgumentNullException">secretKey is null.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">initialisationVector is empty or not optimal.</exception> 
        /// <exception cref="System.Security.Cryptography.CryptographicException">Une erreur est survenue dans la fonction de déchiffrement</exception>
        /// <exception cref="System.ObjectDisposedException">L'objet EncryptString à été supprimé par une autre opération que le garbage collector</exception>
        /// <remarks>Le résultat obtenu en sortie est une chaine de caractère en clair.</remarks>
        /// <returns>Chaine de caractère en clair.</returns>
        public static string DecryptString(string textToDecrypt, string secretKey, string initialisationVector)
        {
            Requires.NotNull(textToDecrypt, nameof(textToDecrypt));
            Requires.NotNullOrEmpty(secretKey, nameof(secretKey));
            Requires.NotNullOrEmpty(initialisationVector, nameof(initialisationVector));

            string IV = string.Empty;
            string key = string.Empty;

            IV = initialisationVector;
            key = secretKey;

            byte[] bytes = Convert.FromBase64String(textToDecrypt);
            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();

            if (IV.Length >= 8)
            {
                IV = IV.Substring(0, 8);
            }
            else
            {
                IV = IV.PadLeft(8);
            }

            if (key.Length >= 24)
            {
                key = key.Substring(0, 24);
            }
            else
            {
                key = key.PadLeft(24);
            }

            des.IV = Encoding.ASCII.GetBytes(IV);
            des.Key = Encoding.ASCII.GetBytes(key);

            string decryptedChain = string.Empty;
            MemoryStream ms = null;

            try
            {
                ms = new MemoryStream(bytes);

                CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(des.Key, des.IV), CryptoStreamMode.Read);

                using (var sr = new StreamReader(cs))
                {
                    ms = null;
                    decryptedChain = sr.ReadToEnd();
                }
            }
            finally
            {
                ms?.Dispose();
            }

            return decryptedChain;
        }

        /// <summary>
        /// Méthode de déchiffrable d'une chaine de caractère ( triple DES).
        /// </summary>
        /// <param name="textToDecrypt">Chaîne de caractère encodée en base 64 à déchiffrer</param>
        /// <param name="secretKey">Clé secrète pour déchiffrer (trois sous clé de taille identiques).</param>
        /// <param name="initialisationVector">Vecteur d'initialisation utilisé lors du chiffrement.</param>
        /// <exception cref="System.ArgumentNullException">toDecrypt is null.</exception>
        /// <exception cref="System.ArgumentNullException">initialisation vector is null.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">secretKey is empty or not optimal.</exception> 
        /// <exception cref="System.Security.Cryptography.CryptographicException"/>
        /// <exception cref="System.ObjectDisposedException">L'objet EncryptString à été supprimé par une autre opération que le garbage collector</exception>
        /// <remarks>Le résultat obtenu en sortie est une chaine de caractère en clair.</remarks>
        /// <returns>Chaine de caractère en clair.</returns>
        public static string DecryptString(string textToDecrypt, byte[] secretKey, byte[] initialisationVector)
        {
            Requires.NotNull(textToDecrypt, nameof(textToDecrypt));
            Requires.NotNullOrEmpty(secretKey, nameof(secretKey));
            Requires.NotNullOrEmpty(initialisationVector, nameof(initialisationVector));


            TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
            des.IV = initialisationVector;
            des.Key = secretKey;

            byte[] result = null;
            byte[] encoded = Convert.FromBase64String(textToDecrypt);
            ICryptoTransform transformTest = des.CreateDecryptor(secretKey, initialisationVector);
            result = transformTest.TransformFinalBlock(encoded, 0, encoded.Length);
            return Encoding.UTF8.GetString(result);
        }


        #endregion

        #region Encrypt with AES methods : string <-> base 64 string / string <-> byte[]

        /// <summary>
        /// Méthode de chiffrable d'une chaine de caractère en string (AES)
        /// </summary>
        /// <param name="plainText"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string EncryptWithAesToString(string plainText, byte[] key)
        {
            Requires.NotNull(plainText, nameof(plainText));
            Requires.NotNullOrEmpty(key, nameof(key));

            return Convert.ToBase64String(EncryptWithAesToBytes(plainText, key));
        }

        /// <summary>
        /// Méthode de chiffrable d'une chaine de caractère en byte (AES)
        /// </summary>
        /// <param name="plainText"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        /// <exception cref="System.ObjectDisposedException"></exception>
        /// <exception cref="System.Security.Cryptography.CryptographicException"></exception>
        public static byte[] EncryptWithAesToBytes(string plainText, byte[] key)
        {
            Requires.NotNull(plainText, nameof(plainText));
            Requires.NotNullOrEmpty(key, nameof(key));

            byte[] encrypted = null;

            using (AesManaged aesAlg = new AesManaged())
            {
                aesAlg.Key = key;
                aesAlg.GenerateIV();

                ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

                MemoryStream msEncrypt = null;
                CryptoStream csEncrypt = null;

                try
                {
                    EncryptWithAES(plainText, out encrypted, aesAlg, encryptor, out msEncrypt, out csEncrypt);
                }
                finally
                {
                    csEncrypt?.Dispose();

                    msEncrypt?.Dispose();
                }
            }
            return encrypted;
        }

        private static void EncryptWithAES(string plainText, out byte[] encrypted, AesManaged aesAlg, ICryptoTransform encryptor, out MemoryStream msEncrypt, out CryptoStream csEncrypt)
        {
            msEncrypt = new MemoryStream();
            msEncrypt.Write(aesAlg.IV, 0, 16);

            csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write);
            using (var swEncrypt = new StreamWriter(csEncrypt))
            {
                //Write all data to the stream.
                swEncrypt.Write(plainText);
            }
            encrypted = msEncrypt.ToArray();
        }
        #endregion

        #region Decrypt with AES  methods : string -> string / byte[] -> string

        /// <summary>
        /// Méthode de déchiffrable d'une chaine de caractère en string (AES)
        /// </summary>
        /// <param name="encryptedText"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        /// <exception cref="System.ObjectDisposedException"></exception>
        /// <exception cref="System.Security.Cryptography.CryptographicException"></exception>
        public static string DecryptWithAesFromString(string encryptedText, byte[] key)
        {
            Requires.NotNullOrEmpty(encryptedText, nameof(encryptedText));
            Requires.NotNullOrEmpty(key, nameof(key));
            byte[] cipherText = Convert.FromBase64String(encryptedText);
            return DecryptWithAesFromBytes(cipherText, key);
        }

        /// <summary>
        /// Méthode de déchiffrable d'un tableau de byte avec AES
        /// </summary>
        /// <param name="cipherText"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        /// <exception cref="System.ObjectDisposedException"></exception>
        /// <exception cref="System.Security.Cryptography.CryptographicException"></exception>
        public static string DecryptWithAesFromBytes(byte[] cipherText, byte[] key)
        {
            Requires.NotNullOrEmpty(cipherText, nameof(cipherText));
            Requires.NotNullOrEmpty(key, nameof(key));

            string plaintext = null;
            var msDecrypt = default(MemoryStream);
            var csDecrypt = default(CryptoStream);

            using (AesManaged aesAlg = new AesManaged())
            {
                aesAlg.Key = key;

                try
                {
                    DecryptWithAES(cipherText, out plaintext, aesAlg, out msDecrypt, out csDecrypt);
                }
                finally
                {
                    csDecrypt?.Dispose();

                    msDecrypt?.Dispose();
                }
            }
            return plaintext;
        }
        #endregion

        private static void DecryptWithAES(byte[] cipherText, out string plaintext, AesManaged aesAlg, out MemoryStream msDecrypt, out CryptoStream csDecrypt)
        {
            msDecrypt = new MemoryStream(cipherText);
            var iv = new byte[16];
            msDecrypt.Read(iv, 0, 16);
            aesAlg.IV = iv;

            ICryptoTransform decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

            csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read);
            using (var srDecrypt = new StreamReader(csDecrypt))
            {
                //Read the decrypted bytes from the decrypting stream and place them in a string.
                plaintext = srDecrypt.ReadToEnd();
            }
        }
    }
}

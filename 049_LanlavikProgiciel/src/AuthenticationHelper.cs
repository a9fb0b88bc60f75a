namespace Lanlavik.Progiciel
{
    using System;
    using System.Security.Cryptography;
    using System.Text;

    /// <summary>
    /// Outils d'authentification du poste : lecture des secrets de domaine que le service
    /// d'authentification rend chiffrés (GetSecret, GenerateSecret).
    /// </summary>
    public static class AuthenticationHelper
    {
        /// <summary>
        /// Déchiffre un secret de domaine rendu par le service d'authentification : texte en base 64,
        /// vecteur d'initialisation AES en tête, clé tirée de l'application et du domaine.
        /// </summary>
        /// <param name="secretChiffre">Secret chiffré, en base 64.</param>
        /// <param name="domainId">Domaine du secret.</param>
        /// <param name="radicalApplication">Application à laquelle le secret est attaché.</param>
        /// <returns>Le secret en clair.</returns>
        public static string DecryptSecret(string secretChiffre, int domainId, RadicalApplication radicalApplication)
        {
            if (string.IsNullOrEmpty(secretChiffre))
            {
                return secretChiffre;
            }

            byte[] donnees = Convert.FromBase64String(secretChiffre);
            using (var aes = new AesCryptoServiceProvider())
            {
                aes.Key = GenererCle(domainId, radicalApplication);

                // récupération de l'IV en début de chaine
                var iv = new byte[aes.IV.Length];
                Buffer.BlockCopy(donnees, 0, iv, 0, iv.Length);
                aes.IV = iv;

                int longueurSource = donnees.Length - iv.Length;
                var source = new byte[longueurSource];
                Buffer.BlockCopy(donnees, iv.Length, source, 0, longueurSource);
                byte[] secret = aes.CreateDecryptor(aes.Key, aes.IV).TransformFinalBlock(source, 0, source.Length);
                return Encoding.UTF8.GetString(secret);
            }
        }

        private static byte[] GenererCle(int domainId, RadicalApplication radicalApplication)
        {
            string cle = radicalApplication.ToString() + domainId.ToString();
            using (var sha256 = SHA256.Create())
            {
                return sha256.ComputeHash(Encoding.UTF8.GetBytes(cle));
            }
        }
    }
}

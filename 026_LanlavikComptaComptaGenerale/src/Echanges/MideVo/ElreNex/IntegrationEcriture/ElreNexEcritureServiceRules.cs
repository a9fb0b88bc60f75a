/*
 * Helpers for ingesting entries: adding a domain id to a list without creating duplicates, and
 * checking a byte stream against an expected SHA-256 digest.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.IntegrationEcriture
{
    public static class ElreNexEcritureServiceRules
    {
        public static void CompleterListeDomaine(List<int> listeDomaineDossier, int domaineDossier)
        {
            if (!listeDomaineDossier.Contains(domaineDossier))
            {
                listeDomaineDossier.Add(domaineDossier);
            }
        }

        public static bool VerifierHash(byte[] flux, string hash)
        {
            using (SHA256 sha256 = SHA256.Create())
            {
                string hashString = CalculerHash(sha256, flux);
                // The digest is 64 lowercase hex characters and the comparison ignores case, so an
                // uppercase expected hash still matches; a null hash returns false.
                return System.StringComparer.OrdinalIgnoreCase.Compare(hash, hashString) == 0;
            }
        }

        private static string CalculerHash(HashAlgorithm hashAlgorithm, byte[] flux)
        {
            byte[] data = hashAlgorithm.ComputeHash(flux);

            var sBuilder = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                // "x2" writes each byte as two lowercase hex digits and keeps leading zeros, so 10
                // gives "0a".
                sBuilder.Append(data[i].ToString("x2"));
            }

            return sBuilder.ToString();
        }

    }
}

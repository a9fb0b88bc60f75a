/*
 * Supplies MD5 to the archive signature rules: the base class does the hashing and handles the
 * signature file. This class adds no name prefix, so the file name is the shared constant alone,
 * and it writes the digest bytes as hex with no separators.
 */
namespace Lanlavik.Compta.Common.Echanges.SignatureEchanges
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Security.Cryptography;
    using System.Text;
    using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
    using Lanlavik.Data;
    using Ionic.Zip;

    [Obsolete("Cette classe est obsolète. Utiliser plutôt la classe SignatureEchangesSha256Rules à la place.")]
    internal class SignatureEchangesMD5Rules : SignatureEchangesRulesBase
    {
        public SignatureEchangesMD5Rules(FileInfo archive) :
            base(archive)
        {
        }

        protected override string PrefixeNomFichierSignature => string.Empty;

        protected override HashAlgorithm ObtenirInstanceAlgorithmeHashage()
        {
            return new MD5CryptoServiceProvider();
        }

        protected override string ConvertirTableauByteEnString(byte[] tableauByte)
        {
            StringBuilder sb = new StringBuilder(tableauByte.Length);
            for (int i = 0; i < tableauByte.Length - 1; i++)
            {
                // Each appended pair is uppercase hex in invariant culture. The result therefore
                // differs in form from the hyphenated text the base class produces for the SHA-256
                // variant.
                sb.Append(tableauByte[i].ToString("X2", CultureInfo.InvariantCulture));
            }

            return sb.ToString();
        }
    }
}

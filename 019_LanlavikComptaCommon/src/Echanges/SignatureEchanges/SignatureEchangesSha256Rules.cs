/*
 * Supplies SHA-256 to the archive signature rules. The "SHA256" prefix gives the signature file
 * its own name beside the unprefixed one, and digests keep the base class's hyphenated hex form.
 */
namespace Lanlavik.Compta.Common.Echanges.SignatureEchanges
{
    using System.IO;
    using System.Security.Cryptography;
    using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
    using Lanlavik.Data;
    using Ionic.Zip;

    internal class SignatureEchangesSha256Rules : SignatureEchangesRulesBase
    {
        public SignatureEchangesSha256Rules(FileInfo archive) :
           base(archive)
        {
        }

        protected override string PrefixeNomFichierSignature => "SHA256";

        protected override HashAlgorithm ObtenirInstanceAlgorithmeHashage()
        {
            return new SHA256CryptoServiceProvider();
        }
    }
}

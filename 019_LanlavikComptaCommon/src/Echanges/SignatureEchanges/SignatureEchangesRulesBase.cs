/*
 * Hashes the whole archive file and then does one of two things: writes the digest into the
 * archive as a text entry, or compares it with a signature file found in the archive's folder.
 * Subclasses supply the hash algorithm, a file-name prefix and, if needed, a byte-to-text format.
 * The constructor demands an archive that exists.
 */
namespace Lanlavik.Compta.Common.Echanges.SignatureEchanges
{
    using System;
    using System.IO;
    using System.Security.Cryptography;
    using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
    using Lanlavik.Data;
    using Ionic.Zip;

    /// <summary>
    /// ControleEchoue also covers an empty signature file or an empty computed hash.
    /// FichierInexistant means only that the signature file is absent.
    /// </summary>
    public enum TypeRetourControleSignature
    {
        FichierInexistant                 = 0,
        ControleReussi                    = 1,
        ControleEchoue                    = 2
    }

    public abstract class SignatureEchangesRulesBase
    {
        #region Variables

        private readonly FileInfo _archive;
        /// <summary>
        /// Each subclass's prefix goes in front of this shared name, so algorithms with different
        /// prefixes read and write different files.
        /// </summary>
        private readonly string   _nomFichierSignature = CstEchangeBasique.FichierSignature;
        private HashAlgorithm     _algorithmeHashage;

        #endregion
        
        #region Propriétés

        private string NomFichierSignature => PrefixeNomFichierSignature + _nomFichierSignature;

        /// <summary>
        /// The signature file is looked up beside the archive, not inside it. A new FileInfo is
        /// built on each access, so Exists reflects the disk at that moment.
        /// </summary>
        private FileInfo FichierSignatureRecu => new FileInfo(Path.Combine(_archive.DirectoryName, this.NomFichierSignature));

        private HashAlgorithm AlgorithmeHashage
        {
            get
            {
                // The algorithm is created on first use and reused by later hash calls of this
                // instance.
                if (_algorithmeHashage == null)
                {
                    _algorithmeHashage = ObtenirInstanceAlgorithmeHashage();
                }

                return _algorithmeHashage;
            }
        }

        protected abstract string PrefixeNomFichierSignature { get; }

        #endregion

        #region Constructeurs

        protected SignatureEchangesRulesBase(FileInfo archive)
        {
            if (archive == null)
            {
                throw new ArgumentNullException(nameof(archive));
            }

            if (!archive.Exists)
            {
                throw new FileNotFoundException(archive.FullName);
            }

            _archive = archive;
        }

        #endregion

        #region Méthodes

        public TypeRetourControleSignature ControlerSignature()
        {
            if (!this.FichierSignatureRecu.Exists)
            {
                return TypeRetourControleSignature.FichierInexistant;
            }

            // La signature reçue des échanges a possiblement été modifiée
            var signature = File.ReadAllText(this.FichierSignatureRecu.FullName).Trim();
            if (string.IsNullOrWhiteSpace(signature))
            {
                return TypeRetourControleSignature.ControleEchoue;
            }

            // On calcule la valeur de la signature à partir de l'archive pour comparer avec celle reçue
            var signatureCalculee = ObtenirValeurSignatureCalculeeAPartirArchive();
            if (string.IsNullOrWhiteSpace(signatureCalculee))
            {
                return TypeRetourControleSignature.ControleEchoue;
            }

            return ControlerSignature(signature, signatureCalculee);
        }

        public void AjouterSignature()
        {
            // The digest is taken before the entry is added, and saving the zip afterwards changes
            // the archive file's bytes.
            var signatureCalculee = ObtenirValeurSignatureCalculeeAPartirArchive();
            AjouterFichierSignatureDansArchive(signatureCalculee);
        }

        private static TypeRetourControleSignature ControlerSignature(string valeurSignatureRecue, string valeurSignatureDepuisArchive)
        {
            TypeRetourControleSignature resultat = TypeRetourControleSignature.ControleEchoue;

            // The match is ordinal and case-sensitive: a received "0a-ff" does not equal a
            // computed "0A-FF".
            if (!string.IsNullOrWhiteSpace(valeurSignatureDepuisArchive) && String.Equals(valeurSignatureRecue, valeurSignatureDepuisArchive, StringComparison.Ordinal))
            {
                resultat = TypeRetourControleSignature.ControleReussi;
            }

            return resultat;
        }

        private void AjouterFichierSignatureDansArchive(string valeurSignature)
        {
            using (ZipFile zip = ZipFile.Read(_archive.FullName))
            {
                // Le nom de l'entry doit être généré à partir d'une valeur constante afin de contrer des manipulations
                // malveillantes sur les archives (Cf.: PARADS00010384 Faille de sécurité technique)
                zip.AddEntry(NomFichierSignature, valeurSignature);
                zip.Save();
            }
        }

        private string ObtenirValeurSignatureCalculeeAPartirArchive()
        {
            string resultat = string.Empty;

            using (var fs = new FileStream(_archive.FullName, FileMode.Open, FileAccess.Read))
            {
                // ComputeHash reads the stream to its end, so the digest covers every byte of the
                // archive file.
                byte[] hash = AlgorithmeHashage.ComputeHash(fs);
                resultat = ConvertirTableauByteEnString(hash);
            }

            return resultat;
        }

        protected virtual string ConvertirTableauByteEnString(byte[] tableauByte)
        {
            // BitConverter gives uppercase hex pairs joined by hyphens, e.g. {0x0A, 0xFF} gives
            // "0A-FF". Subclasses that do not override this method keep that form.
            return BitConverter.ToString(tableauByte);
        }

        protected abstract HashAlgorithm ObtenirInstanceAlgorithmeHashage();

        #endregion
    }
}

/*
 * Maps a file extension to the size limit and allowed flag read from a semicolon-separated CSV
 * embedded in the assembly. DonnerDescriptionExtension asks DonnerDicoDescriptionExtension for a
 * dictionary that is built from DonnerListeDescriptionExtension on the first successful load and
 * then kept in a static field shared by every instance, so the resource is not read again. Keys
 * and lookups are both lower-cased with the invariant culture. An extension missing from the CSV
 * gives a successful result whose Value is left unset.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    /// <summary>
    /// Fournisseur de fichiers filtrés pour les documents
    /// </summary>
    public class FournisseurFichierFiltre : IFournisseurFichierFiltre
    {
        #region Constantes

        /// <summary>
        /// Compared case-insensitively with the second CSV column; any other text there makes the
        /// extension disallowed.
        /// </summary>
        private const string _valeurChampAutorise = "oui";

        #endregion Constantes

        #region Champs

        /// <summary>
        /// Stays null while loading fails, for example when the resource is missing, so the next
        /// call tries to load again.
        /// </summary>
        private static Dictionary<string, DescriptionExtension> _dicoDescriptionExtension = null;

        #endregion Champs

        #region Publiques

        /// <summary>
        /// Obtenir la configuration pour l'extension
        /// </summary>
        /// <param name="extension">extension d'un fichier</param>
        /// <returns>description à appliquer à l'extension de fichier</returns>
        public BusinessResult<DescriptionExtension> DonnerDescriptionExtension(string extension)
        {
            var brResultat = new BusinessResult<DescriptionExtension>();
            var brDictionnaireDescriptionExtension = DonnerDicoDescriptionExtension();
            brResultat.Merge(brDictionnaireDescriptionExtension);

            DescriptionExtension descriptionExtension;
            // The extension must not be null, since ToLower is called on it. Lower-casing lets
            // "PDF" and "pdf" find the same key.
            if (brResultat.IsSuccess && brDictionnaireDescriptionExtension.Value != null && brDictionnaireDescriptionExtension.Value.TryGetValue(extension.ToLower(CultureInfo.InvariantCulture), out descriptionExtension))
            {
                brResultat.Value = descriptionExtension;
            }

            return brResultat;
        }

        #endregion Publiques

        #region Privees

        /// <summary>
        /// Obtenir le dictionnaire associant l'extension à sa configuration
        /// </summary>
        /// <returns>dictionnaire associant l'extension à sa configuration</returns>
        private static BusinessResult<Dictionary<string, DescriptionExtension>> DonnerDicoDescriptionExtension()
        {
            BusinessResult<Dictionary<string, DescriptionExtension>> brResultat = new BusinessResult<Dictionary<string, DescriptionExtension>>();
            // Once the cache is set, this branch is skipped and the cached dictionary is returned
            // with no violations.
            if (_dicoDescriptionExtension == null)
            {
                BusinessResult<List<DescriptionExtension>> listeDescriptionExtension = DonnerListeDescriptionExtension();
                brResultat.Merge(listeDescriptionExtension);

                if (brResultat.IsSuccess && listeDescriptionExtension.Value != null)
                {
                    var dicoDescriptionExtension = new Dictionary<string, DescriptionExtension>();
                    foreach (DescriptionExtension descriptionExtension in listeDescriptionExtension.Value)
                    {
                        // The first line for an extension wins; later duplicates are skipped so
                        // that Add does not throw.
                        if (!dicoDescriptionExtension.ContainsKey(descriptionExtension.Extension))
                        {
                            dicoDescriptionExtension.Add(descriptionExtension.Extension, descriptionExtension);
                        }
                    }
                    // Set only after a successful load, so a failed load leaves the cache empty
                    // and the violation reaches the caller.
                    _dicoDescriptionExtension = dicoDescriptionExtension;
                }
            }

            // Null here when loading failed; the caller checks for this before the lookup.
            brResultat.Value = _dicoDescriptionExtension;
            return brResultat;
        }

        /// <summary>
        /// Obtenir la liste des configurations à appliquer pour les fichiers à contrôler
        /// </summary>
        /// <returns>liste des configuration associées aux extensions</returns>
        private static BusinessResult<List<DescriptionExtension>> DonnerListeDescriptionExtension()
        {
            BusinessResult<List<DescriptionExtension>> brResultat = new BusinessResult<List<DescriptionExtension>>
            {
                Value = new List<DescriptionExtension>()
            };

            using (Stream monStream = Assembly.GetAssembly(typeof(FournisseurFichierFiltre)).GetManifestResourceStream("Lanlavik.Compta.ComptaGenerale.Migrations.GEF.AzureDocumentStreamFilters.csv"))
            {
                if (monStream != null)
                {
                    using (StreamReader reader = new StreamReader(monStream))
                    {
                        while (!reader.EndOfStream)
                        {
                            string ligne = reader.ReadLine();
                            if (ligne != null && !ligne.IsEmpty())
                            {
                                var descriptionExtensionValues = ligne.Split(';');

                                // Lines that do not split into exactly five fields are skipped
                                // without a violation; only the first three fields are used.
                                if (descriptionExtensionValues.Length == 5)
                                {
                                    bool estAutorise = string.Equals(descriptionExtensionValues[1], _valeurChampAutorise, System.StringComparison.OrdinalIgnoreCase);
                                    // The third column is in megabytes, converted to bytes: "10"
                                    // gives 10 × 1024 × 1024 = 10485760. Disallowed rows skip
                                    // parsing and get 0, while an allowed row with a non-numeric
                                    // size makes ulong.Parse throw.
                                    ulong tailleMo = estAutorise ? (ulong.Parse(descriptionExtensionValues[2]) * 1024 * 1024) : 0;

                                    DescriptionExtension descriptionExtension = new DescriptionExtension
                                    {
                                        Extension = descriptionExtensionValues[0].Trim().ToLower(CultureInfo.InvariantCulture),
                                        Taille = tailleMo,
                                        EstExtensionAutorise = estAutorise
                                    };

                                    brResultat.Value.Add(descriptionExtension);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A missing resource is reported as an error, which leaves the cache null.
                    brResultat.Violations.Add(BusinessErrorKindsCompta.Ged.FichierFiltreDescriptionExtension, BusinessViolationLevel.Error);
                }
            }

            return brResultat;
        }
        #endregion Privees
    }
}

using System;
using System.IO;
using System.Security;
using Lanlavik.Compta.Common;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    /// <summary>
    /// Checks one archived file before migration: it must exist, have a known extension, be
    /// non-empty, be allowed and fit that extension's size limit. Problems come back as violations,
    /// not exceptions, so the caller can decide whether to reject the document.
    /// </summary>
    public class ControleurFichierGEF : IControleurFichierGEF
    {
        #region Champs
        /// <summary>
        /// GESTIONNAIRE DE FICHIER POUR FILTRER LES FICHIERS
        /// </summary>
        private readonly IFournisseurFichierFiltre _fournisseurFichierFiltre;
        #endregion

        #region constructeur
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ControleurFichierGEF"/>.
        /// </summary>
        /// <param name="fournisseurFichierFiltre">The fournisseur fichier filtre.</param>
        public ControleurFichierGEF(IFournisseurFichierFiltre fournisseurFichierFiltre)
        {
            // The filter provider is not null-checked here. A null value fails only at the first
            // ControlerFichier call.
            _fournisseurFichierFiltre = fournisseurFichierFiltre;
        }
        #endregion

        #region publiques
        /// <summary>
        /// Controler le fichier
        /// </summary>
        /// <param name="nomFichier">Nom fichier</param>
        /// <returns>Resultat</returns>
        public BusinessResult ControlerFichier(String nomFichier)
        {
            BusinessResult brResultat = new BusinessResult();

            // Existence and path errors are turned into violations. When one occurs, the extension
            // and size checks are skipped, because there is no FileInfo to inspect.
            BusinessResult<FileInfo> brFichier = CreerFileInfo(nomFichier);
            brResultat.Merge(brFichier);

            if (brResultat.IsSuccess)
            {
                FileInfo fichier = brFichier.Value;
                // The dot is removed to match the extension keys of the filter table. For
                // "facture.PDF" this gives "PDF", which the provider lowercases. A file without an
                // extension gives an empty string.
                string extension = Path.GetExtension(fichier.FullName).Replace(".", String.Empty);

                // An extension missing from the table is not a failure here: it yields a null
                // description, which EstExtensionAutorise reports as ExtensionNonValide.
                BusinessResult<DescriptionExtension> brDescriptionExtension = _fournisseurFichierFiltre.DonnerDescriptionExtension(extension);
                brResultat.Merge(brDescriptionExtension);

                if (brResultat.IsSuccess)
                {
                    // All three checks are merged, so a file can carry several causes at once,
                    // such as empty and disallowed. The caller relies on these exact kinds to
                    // decide whether to drop the document's association.
                    brResultat.Merge(EstFichierVide(fichier));
                    brResultat.Merge(EstExtensionAutorise(brDescriptionExtension.Value));
                    brResultat.Merge(EstTailleAutorise(fichier, brDescriptionExtension.Value));
                }
            }

            return brResultat;
        }
        #endregion

        #region privees

        /// <summary>
        /// Crée une instance <see cref="FileInfo"/> à partir du nom du fichier spécifié.
        /// </summary>
        /// <param name="nomFichier">Nom complet du fichier avec son emplacement</param>
        /// <returns>Résultat contenant l'instance <see cref="FileInfo"/> ou les violations rencontrées lors de la création de l'instance</returns>
        /// <remarks>Crée l'<see cref="FileInfo"/> en catchant toutes les exceptions possibles pour retourner une violation est apropriée</remarks>
        private static BusinessResult<FileInfo> CreerFileInfo(string nomFichier)
        {
            var brFichier = new BusinessResult<FileInfo>();

            try
            {
                // A missing file and a path that cannot be accessed both end up as
                // FichierNonTrouve here, because File.Exists returns false instead of throwing.
                // The catches below mostly cover the FileInfo constructor.
                if (File.Exists(nomFichier))
                {
                    FileInfo fichier = new FileInfo(nomFichier);
                    brFichier.Value = fichier;
                }
                else
                {
                    brFichier.Violations.Add(BusinessErrorKindsCompta.Ged.FichierNonTrouve, BusinessViolationLevel.Error);
                }
            }
            catch (ArgumentNullException)
            {
                brFichier.Violations.Add(BusinessErrorKindsCompta.Ged.NomFichierNonValide, BusinessViolationLevel.Error);
            }
            catch (SecurityException)
            {
                brFichier.Violations.Add(BusinessErrorKindsCompta.Ged.AccesFichierNonAutorise, BusinessViolationLevel.Error);
            }
            catch (ArgumentException)
            {
                brFichier.Violations.Add(BusinessErrorKindsCompta.Ged.NomFichierNonValide, BusinessViolationLevel.Error);
            }
            catch (UnauthorizedAccessException)
            {
                brFichier.Violations.Add(BusinessErrorKindsCompta.Ged.AccesFichierNonAutorise, BusinessViolationLevel.Error);
            }
            catch (PathTooLongException)
            {
                brFichier.Violations.Add(BusinessErrorKindsCompta.Ged.CheminFichierTropLong, BusinessViolationLevel.Error);
            }
            catch (NotSupportedException)
            {
                brFichier.Violations.Add(BusinessErrorKindsCompta.Ged.NomFichierNonValide, BusinessViolationLevel.Error);
            }

            return brFichier;
        }

        /// <summary>
        /// Est extension autorise
        /// </summary>
        /// <param name="descriptionExtension">Description extension</param>
        /// <returns>Resultat</returns>
        private static BusinessResult EstExtensionAutorise(DescriptionExtension descriptionExtension)
        {
            BusinessResult brResultat = new BusinessResult();

            if (descriptionExtension == null || !descriptionExtension.EstExtensionAutorise)
            {
                brResultat.Violations.Add(BusinessErrorKindsCompta.Ged.ExtensionNonValide, BusinessViolationLevel.Error);
            }

            return brResultat;
        }

        /// <summary>
        /// Est taille autorise
        /// </summary>
        /// <param name="fichier">Fichier</param>
        /// <param name="descriptionExtension">Description extension</param>
        /// <returns>Resultat</returns>
        private static BusinessResult EstTailleAutorise(FileInfo fichier, DescriptionExtension descriptionExtension)
        {
            BusinessResult brResultat = new BusinessResult();

            // A disallowed or unknown extension is already reported by EstExtensionAutorise, so it
            // is not reported again as a size error. Disallowed extensions also have Taille 0,
            // which would otherwise flag every non-empty file.
            if (descriptionExtension != null && descriptionExtension.EstExtensionAutorise && fichier.Length > descriptionExtension.Taille)
            {
                brResultat.Violations.Add(BusinessErrorKindsCompta.Ged.TailleNonValide, BusinessViolationLevel.Error);
            }

            return brResultat;
        }

        /// <summary>
        /// Vérifier si le fichier est vide
        /// </summary>
        /// <param name="fichier">Fichier</param>
        /// <returns>Résultat de l'opération contenant les erreurs</returns>
        private static BusinessResult EstFichierVide(FileInfo fichier)
        {
            BusinessResult brResultat = new BusinessResult();

            // Reading Length hits the file system again. A file deleted since the existence check
            // would throw FileNotFoundException, which is not caught here.
            if (fichier.Length == 0)
            {
                brResultat.Violations.Add(BusinessErrorKindsCompta.Ged.FichierVide, BusinessViolationLevel.Error);
            }

            return brResultat;
        }
        #endregion
    }
}

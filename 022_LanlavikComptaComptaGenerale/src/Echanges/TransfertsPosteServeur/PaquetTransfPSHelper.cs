/*
 * Builds and reads folder transfer packages, which are zip archives holding a serialized
 * description entry and the folder's native backup file. PrepareDossierPourTransfert writes the
 * description through AjouterInfo, keyed by the GUIDs below. The other methods read it back
 * through ObtentionFichierMetaDonnees and LireInfo, so both sides must keep the same keys and the
 * same invariant string formats. RecherchePaquetsTransfert groups the packages of a directory by
 * folder code. IntegreDossierDepuisTransfert checks one package against the expected folder,
 * domain and transfer, then extracts and restores the backup. Failures are reported as errors in
 * the returned BusinessResult, and only the listed exception types are caught.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.Serialization;
using System.Security;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes;
using Lanlavik.Data;
using Lanlavik.Data.Package;
using Lanlavik.Diagnostics;
using Lanlavik.Progiciel.Data.Backup;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Paquets de transfert de dossier entre postes et serveurs : un paquet (.svgx) est une archive zip
    /// qui porte sa description (code et identifiant du dossier, domaine, type et identifiant du transfert)
    /// et la sauvegarde native du dossier.
    /// </summary>
    public static class PaquetTransfPSHelper
    {
        #region Informations de la description

        /// <summary>
        /// Each GUID keys one business info of the description. The same key is used when writing
        /// in PrepareDossierPourTransfert and when reading through LireInfo. A package written with
        /// a different key is read as if that info were missing, because LireInfo then returns
        /// null.
        /// </summary>
        private static readonly Guid IdInfoCodeDossier = new Guid("5B1E0C52-3C1F-4C57-9F0B-6E0D1A1C7A01");
        private static readonly Guid IdInfoIdentifiantDossier = new Guid("5B1E0C52-3C1F-4C57-9F0B-6E0D1A1C7A02");
        private static readonly Guid IdInfoDomaine = new Guid("5B1E0C52-3C1F-4C57-9F0B-6E0D1A1C7A03");
        private static readonly Guid IdInfoTypeTransfert = new Guid("5B1E0C52-3C1F-4C57-9F0B-6E0D1A1C7A04");
        private static readonly Guid IdInfoIdentifiantTransfert = new Guid("5B1E0C52-3C1F-4C57-9F0B-6E0D1A1C7A05");
        private static readonly Guid IdInfoEstEtalon = new Guid("5B1E0C52-3C1F-4C57-9F0B-6E0D1A1C7A06");
        private static readonly Guid IdInfoDateCreation = new Guid("5B1E0C52-3C1F-4C57-9F0B-6E0D1A1C7A07");
        private static readonly Guid IdInfoNomSauvegarde = new Guid("5B1E0C52-3C1F-4C57-9F0B-6E0D1A1C7A08");

        /// <summary>
        /// Prefix of the message resource keys; each error call appends the key name, giving for
        /// example the prefix followed by "EchecCompilationPaquet".
        /// </summary>
        private const string Erreurs = "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.";

        #endregion

        #region Préparation

        /// <summary>
        /// Prépare le paquet de transfert du dossier : sauvegarde native du dossier dans le répertoire local
        /// de sauvegarde, puis archive .svgx portant la description du transfert et cette sauvegarde.
        /// </summary>
        /// <param name="domaineId">Domaine du dossier.</param>
        /// <param name="identifiantDossier">Identifiant du dossier.</param>
        /// <param name="codeDossier">Code du dossier.</param>
        /// <param name="typeTransfert">Type du transfert.</param>
        /// <param name="identifiantTransfert">Identifiant du transfert.</param>
        /// <param name="cheminPaquet">Chemin du paquet créé.</param>
        /// <param name="cheminSauvegardeNative">Chemin de la sauvegarde native exploitée.</param>
        /// <param name="estEtalon">Le dossier est un dossier étalon.</param>
        /// <returns>Le résultat, avec l'identifiant du dossier.</returns>
        public static BusinessResult<Guid> PrepareDossierPourTransfert(int domaineId, Guid identifiantDossier, string codeDossier, TypeDossierTransfert typeTransfert,
            Guid identifiantTransfert, out string cheminPaquet, out string cheminSauvegardeNative, bool estEtalon)
        {
            // The folder identifier is set as Value before any check, so every return, including
            // early error returns, carries the identifier that was passed in.
            var resultat = new BusinessResult<Guid> { Value = identifiantDossier };
            // Both out paths start empty and stay empty when the method fails before they are
            // assigned.
            cheminPaquet = string.Empty;
            cheminSauvegardeNative = string.Empty;

            // Only the folder code and the transfer identifier are checked here; an empty
            // identifiantDossier is accepted and written as it is.
            if (string.IsNullOrEmpty(codeDossier) || identifiantTransfert == Guid.Empty)
            {
                resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurParametresPreparation, Erreurs + "ErreurParametresPreparationVide");
                return resultat;
            }

            string repertoire = ServiceProviderHelper<ITransfPSService>.Instance.ObtientRepertoireLocalDeSauvegarde(false);
            if (string.IsNullOrEmpty(repertoire))
            {
                resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurLieuPreparation, Erreurs + "ErreurLieuPreparation", codeDossier);
                return resultat;
            }

            try
            {
                // CreateDirectory does nothing when the directory already exists, so repeated
                // preparations reuse it.
                Directory.CreateDirectory(repertoire);

                BusinessResult<FileInfo> sauvegarde = SauvegardeHelper.CreerSauvegardeDossier(codeDossier, repertoire, false, true);
                // Merging copies the backup's errors into the result, so a failed backup stops
                // preparation before any package is written.
                resultat.Merge(sauvegarde);
                if (!resultat.IsSuccess)
                {
                    return resultat;
                }
                // A backup reported as successful but with no file on disk is still treated as a
                // failure, because its file is needed both for the archive entry and for the out
                // path.
                if (sauvegarde.Value == null || !sauvegarde.Value.Exists)
                {
                    resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionDonnees, Erreurs + "ErreurObtentionSauvegardeDossier", codeDossier);
                    return resultat;
                }
                cheminSauvegardeNative = sauvegarde.Value.FullName;

                // Every value is stored as text: GUIDs in "D" format, numbers and booleans in
                // invariant culture, and the date in round-trip "o" format, which
                // RecherchePaquetsTransfert parses back with RoundtripKind.
                var description = new ContainerRootDescription();
                AjouterInfo(description, IdInfoCodeDossier, "CodeDossier", codeDossier);
                AjouterInfo(description, IdInfoIdentifiantDossier, "IdentifiantDossier", identifiantDossier.ToString("D"));
                AjouterInfo(description, IdInfoDomaine, "Domaine", domaineId.ToString(CultureInfo.InvariantCulture));
                AjouterInfo(description, IdInfoTypeTransfert, "TypeTransfert", ((int)typeTransfert).ToString(CultureInfo.InvariantCulture));
                AjouterInfo(description, IdInfoIdentifiantTransfert, "IdentifiantTransfert", identifiantTransfert.ToString("D"));
                AjouterInfo(description, IdInfoEstEtalon, "EstEtalon", estEtalon.ToString(CultureInfo.InvariantCulture));
                AjouterInfo(description, IdInfoDateCreation, "DateCreation", DateTime.Now.ToString("o", CultureInfo.InvariantCulture));
                // Only the file name is stored, and that name is also the archive entry name given
                // below, which is what IntegreDossierDepuisTransfert looks up with GetEntry.
                AjouterInfo(description, IdInfoNomSauvegarde, "NomSauvegarde", sauvegarde.Value.Name);

                // The package name depends only on the transfer identifier and the extension. A
                // second preparation for the same transfer therefore targets the same file, which
                // must be deleted first because ZipArchiveMode.Create does not open an existing
                // file.
                cheminPaquet = DefinitCheminCompletStockagePaquettransfert(repertoire, identifiantTransfert);
                if (File.Exists(cheminPaquet))
                {
                    File.Delete(cheminPaquet);
                }

                using (ZipArchive archive = ZipFile.Open(cheminPaquet, ZipArchiveMode.Create))
                {
                    // The description is written as its own entry, under the name that
                    // ContainerRootHelper.LoadDescriptionFromPackage reads back.
                    using (Stream flux = archive.CreateEntry(BackupDescriptionHelper.DescriptionEntryName).Open())
                    {
                        ContainerRootDescriptionHelper.SerializeDescription(description, ContainerRootHelper.CurrentVersion, flux);
                    }
                    // The backup file is copied into the archive but stays on disk; its path is
                    // returned through cheminSauvegardeNative.
                    archive.CreateEntryFromFile(sauvegarde.Value.FullName, sauvegarde.Value.Name);
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is SecurityException || ex is NotSupportedException)
            {
                // The partial package is removed after a failure. cheminPaquet may still be empty
                // here if the failure came before the path was set.
                Trace.Write(ex);
                resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecCompilationPaquet, Erreurs + "EchecCompilationPaquet", codeDossier, ex.Message);
                TransfertPSRules.SupprimerFichier(cheminPaquet);
            }

            return resultat;
        }

        /// <summary>
        /// Chemin complet du paquet du transfert <paramref name="identifiantTransfert"/> dans le répertoire donné.
        /// </summary>
        public static string DefinitCheminCompletStockagePaquettransfert(string repertoire, Guid identifiantTransfert)
        {
            // A null directory is treated as empty, which gives a relative path made of the
            // transfer GUID in "D" format followed by the package extension.
            return Path.Combine(repertoire ?? string.Empty, identifiantTransfert.ToString("D") + TransfertPSRules.ExtensionPaquetTransfert);
        }

        #endregion

        #region Description

        /// <summary>
        /// Lit la description (méta-données) du paquet de transfert.
        /// </summary>
        public static BusinessResult<ContainerRootDescription> ObtentionFichierMetaDonnees(string cheminPaquet)
        {
            var resultat = new BusinessResult<ContainerRootDescription>();
            // A missing path or file is reported with the path itself, before any attempt to open
            // the archive.
            if (string.IsNullOrEmpty(cheminPaquet) || !File.Exists(cheminPaquet))
            {
                resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecObtentionMetaDonnees, Erreurs + "EchecObtentionMetaDonnees", cheminPaquet);
                return resultat;
            }

            try
            {
                // Only the listed read and format exceptions are turned into errors; any other
                // exception reaches the caller.
                resultat.Value = ContainerRootHelper.LoadDescriptionFromPackage(cheminPaquet);
            }
            catch (Exception ex) when (ex is PackageException || ex is IOException || ex is UnauthorizedAccessException || ex is SerializationException || ex is System.Xml.XmlException)
            {
                Trace.Write(ex);
                resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecLectureMetaDonnees, Erreurs + "EchecLectureMetaDonnees", cheminPaquet, ex.Message);
            }

            // A null description returned without any exception is also treated as a failure, so
            // callers can rely on Value being non-null whenever the result is a success.
            if (resultat.IsSuccess && resultat.Value == null)
            {
                resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecLectureMetaDonnees, Erreurs + "EchecLectureMetaDonnees", cheminPaquet, string.Empty);
            }
            return resultat;
        }

        /// <summary>
        /// Type du transfert qui a créé le paquet décrit.
        /// </summary>
        public static BusinessResult<TypeDossierTransfert> ChargeTypeTransfertDossier(ContainerRootDescription description)
        {
            // Value starts as Inconnu and stays so, with an error, when the info is missing, not
            // numeric, or not a defined member. For example, the text "abc" or a number outside
            // the enumeration both give Inconnu.
            var resultat = new BusinessResult<TypeDossierTransfert> { Value = TypeDossierTransfert.Inconnu };
            int valeur;
            string texte = LireInfo(description, IdInfoTypeTransfert);
            if (!int.TryParse(texte, NumberStyles.Integer, CultureInfo.InvariantCulture, out valeur) || !Enum.IsDefined(typeof(TypeDossierTransfert), valeur))
            {
                resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurTypeTransfert, Erreurs + "ErreurTypeTransfertPaquet");
            }
            else
            {
                resultat.Value = (TypeDossierTransfert)valeur;
            }
            return resultat;
        }

        #endregion

        #region Contrôles

        /// <summary>
        /// Contrôle que le transfert demandé est compatible avec l'état du dossier sur le poste courant :
        /// un dossier en copie ne part pas comme original, et un dossier original du poste n'est pas
        /// remplacé par celui d'un autre poste.
        /// </summary>
        /// <param name="codeDossier">Code du dossier.</param>
        /// <param name="estEnvoi">Vrai pour un envoi, faux pour une réception.</param>
        /// <param name="etatDossier">État du dossier sur le poste courant.</param>
        /// <param name="typeTransfert">Type du transfert demandé.</param>
        public static BusinessResult ControleEtatDossierETTypetransfert(string codeDossier, bool estEnvoi, TypeDossierTransfert etatDossier, TypeDossierTransfert typeTransfert)
        {
            var resultat = new BusinessResult();
            // For a send, only sending a folder held as a copy as an original is refused. For a
            // receive, a folder that is the original on this station accepts only a Sauvegarde
            // transfer; for example, receiving a Copie onto it is refused. All other combinations
            // pass.
            if (estEnvoi)
            {
                if (etatDossier == TypeDossierTransfert.Copie && typeTransfert == TypeDossierTransfert.Original)
                {
                    resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.TransfertImpossibleDossierEnCopie, Erreurs + "TransfertImpossibleDossierEnCopie", codeDossier);
                }
            }
            else if (etatDossier == TypeDossierTransfert.Original && typeTransfert != TypeDossierTransfert.Sauvegarde)
            {
                resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.TransfertDossierOriginalImpossible, Erreurs + "TransfertDossierOriginalImpossible", codeDossier);
            }
            return resultat;
        }

        #endregion

        #region Recherche et intégration

        /// <summary>
        /// Recherche les paquets de transfert du répertoire, par code dossier, du plus récent au plus ancien.
        /// Un paquet illisible est signalé en erreur sans arrêter la recherche.
        /// </summary>
        public static BusinessResult<Dictionary<string, PaquetTransfertCollection>> RecherchePaquetsTransfert(string repertoire)
        {
            var resultat = new BusinessResult<Dictionary<string, PaquetTransfertCollection>>();
            if (string.IsNullOrEmpty(repertoire) || !Directory.Exists(repertoire))
            {
                resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurRecherchePaquets, Erreurs + "ErreurRepertoireRechercheIncorrect", repertoire);
                return resultat;
            }

            // Keys ignore case, so the codes "ABC" and "abc" fall into the same group.
            var paquets = new Dictionary<string, PaquetTransfertCollection>(StringComparer.OrdinalIgnoreCase);
            // Only the top level of the directory is searched, and only files ending with the
            // package extension.
            foreach (FileInfo fichier in new DirectoryInfo(repertoire).GetFiles("*" + TransfertPSRules.ExtensionPaquetTransfert, SearchOption.TopDirectoryOnly))
            {
                BusinessResult<ContainerRootDescription> description = ObtentionFichierMetaDonnees(fichier.FullName);
                // Errors from unreadable packages are merged into the result and the loop
                // continues. The result can therefore be a failure while Value still holds every
                // package that was read successfully.
                resultat.Merge(description);
                if (!description.IsSuccess)
                {
                    continue;
                }

                string codeDossier = LireInfo(description.Value, IdInfoCodeDossier);
                if (string.IsNullOrEmpty(codeDossier))
                {
                    resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurDossierConcerne, Erreurs + "ErreurDossierConcernePaquet", fichier.FullName);
                    continue;
                }

                Guid identifiantTransfert;
                // A missing or unparsable transfer identifier leaves Guid.Empty, and the package
                // is still kept.
                Guid.TryParse(LireInfo(description.Value, IdInfoIdentifiantTransfert), out identifiantTransfert);
                DateTime dateCreation;
                if (!DateTime.TryParse(LireInfo(description.Value, IdInfoDateCreation), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out dateCreation))
                {
                    // Without a parsable creation date, the file's last write time is used
                    // instead, so old or damaged packages can still be sorted.
                    dateCreation = fichier.LastWriteTime;
                }

                var paquet = new PaquetTransfert
                {
                    CodeDossier = codeDossier,
                    TypeTransfert = ChargeTypeTransfertDossier(description.Value).Value,
                    IdentifiantTransfert = identifiantTransfert,
                    DateCreation = dateCreation,
                    InfosPaquet = fichier
                };

                PaquetTransfertCollection paquetsDossier;
                if (!paquets.TryGetValue(codeDossier, out paquetsDossier))
                {
                    paquetsDossier = new PaquetTransfertCollection();
                    paquets.Add(codeDossier, paquetsDossier);
                }
                paquetsDossier.Add(paquet);
            }

            foreach (PaquetTransfertCollection paquetsDossier in paquets.Values)
            {
                // Comparing y to x sorts in descending order, so the most recent package of each
                // folder comes first.
                paquetsDossier.Sort((x, y) => y.DateCreation.CompareTo(x.DateCreation));
            }

            resultat.Value = paquets;
            return resultat;
        }

        /// <summary>
        /// Intègre le dossier depuis son paquet de transfert : contrôle de la description (dossier, domaine
        /// et, hors sauvegarde, transfert), extraction de la sauvegarde native puis sa remontée.
        /// </summary>
        /// <param name="domaineId">Domaine courant.</param>
        /// <param name="codeDossier">Code du dossier attendu.</param>
        /// <param name="typeTransfert">Type du transfert.</param>
        /// <param name="identifiantTransfert">Identifiant du transfert attendu.</param>
        /// <param name="cheminPaquet">Chemin du paquet.</param>
        /// <returns>Le résultat, avec l'identifiant du dossier intégré.</returns>
        public static BusinessResult<Guid> IntegreDossierDepuisTransfert(int domaineId, string codeDossier, TypeDossierTransfert typeTransfert, Guid identifiantTransfert, string cheminPaquet)
        {
            var resultat = new BusinessResult<Guid>();

            BusinessResult<ContainerRootDescription> description = ObtentionFichierMetaDonnees(cheminPaquet);
            resultat.Merge(description);
            if (!resultat.IsSuccess)
            {
                return resultat;
            }

            string codeDossierPaquet = LireInfo(description.Value, IdInfoCodeDossier);
            string nomSauvegarde = LireInfo(description.Value, IdInfoNomSauvegarde);
            int domainePaquet;
            Guid identifiantTransfertPaquet;
            Guid identifiantDossier;

            // Only the first failing check is reported. The checks run in this order: backup name
            // present, folder code equal ignoring case, domain, then transfer identifier.
            if (string.IsNullOrEmpty(nomSauvegarde))
            {
                resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurDescriptionPourIntegration, Erreurs + "ErreurDescriptionPourIntegration", cheminPaquet);
            }
            else if (!string.Equals(codeDossierPaquet, codeDossier, StringComparison.OrdinalIgnoreCase))
            {
                resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurDossierConcerne, Erreurs + "ErreurDossierConcerne", codeDossier, codeDossierPaquet);
            }
            else if (int.TryParse(LireInfo(description.Value, IdInfoDomaine), NumberStyles.Integer, CultureInfo.InvariantCulture, out domainePaquet) && domainePaquet != domaineId)
            {
                resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurDomaineConcerne, Erreurs + "ErreurDomaineConcerne", codeDossier, domainePaquet);
            }
            else if (typeTransfert != TypeDossierTransfert.Sauvegarde && identifiantTransfert != Guid.Empty
                && Guid.TryParse(LireInfo(description.Value, IdInfoIdentifiantTransfert), out identifiantTransfertPaquet) && identifiantTransfertPaquet != identifiantTransfert)
            {
                resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurContexteIntegration, Erreurs + "ErreurContexteIntegration", codeDossier);
            }
            if (!resultat.IsSuccess)
            {
                return resultat;
            }

            // When the folder identifier cannot be parsed, Value keeps its default Guid.Empty,
            // even if the integration succeeds.
            if (Guid.TryParse(LireInfo(description.Value, IdInfoIdentifiantDossier), out identifiantDossier))
            {
                resultat.Value = identifiantDossier;
            }

            // A new subfolder named by a "N"-format GUID is created next to the package, so
            // concurrent or repeated integrations never extract into the same place.
            string repertoireExtraction = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(cheminPaquet)), Guid.NewGuid().ToString("N"));
            try
            {
                // GetFileName removes any directory part from the stored name, so the extracted
                // file always lands directly in the extraction folder, while the entry lookup
                // still uses the full stored name.
                string cheminSauvegarde = Path.Combine(repertoireExtraction, Path.GetFileName(nomSauvegarde));
                using (ZipArchive archive = ZipFile.OpenRead(cheminPaquet))
                {
                    ZipArchiveEntry entree = archive.GetEntry(nomSauvegarde);
                    if (entree == null)
                    {
                        resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecExtractionPaquet, Erreurs + "EchecExtractionPaquet", codeDossier, nomSauvegarde);
                        // Returning here still runs the finally block; the folder has not been
                        // created yet at this point.
                        return resultat;
                    }
                    Directory.CreateDirectory(repertoireExtraction);
                    entree.ExtractToFile(cheminSauvegarde, true);
                }

                // Restoration errors are merged into the result, which then carries the folder
                // identifier together with them.
                resultat.Merge(SauvegardeHelper.RestaurationSauvegardeDossier(new FileInfo(cheminSauvegarde), true));
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is SecurityException || ex is InvalidDataException || ex is NotSupportedException)
            {
                Trace.Write(ex);
                resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecExtractionPaquet, Erreurs + "EchecExtractionPaquet", codeDossier, ex.Message);
            }
            finally
            {
                // Cleanup failures are only traced and never added to the result, so an
                // integration that succeeded stays a success even if the temporary folder remains
                // on disk.
                try
                {
                    if (Directory.Exists(repertoireExtraction))
                    {
                        Directory.Delete(repertoireExtraction, true);
                    }
                }
                catch (IOException ex)
                {
                    Trace.Write(ex);
                }
                catch (UnauthorizedAccessException ex)
                {
                    Trace.Write(ex);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Supprime les fichiers des paquets de transfert donnés.
        /// </summary>
        public static void SupprimePaquetsTransfert(PaquetTransfertCollection paquets)
        {
            // A null collection does nothing. Null entries and packages without file information
            // are skipped.
            if (paquets == null)
            {
                return;
            }
            foreach (PaquetTransfert paquet in paquets.Where(p => p != null && p.InfosPaquet != null))
            {
                TransfertPSRules.SupprimerFichier(paquet.InfosPaquet.FullName);
            }
        }

        #endregion

        #region Méthodes privées

        private static void AjouterInfo(ContainerRootDescription description, Guid id, string libelle, string valeur)
        {
            description.AddBusinessInfo(new BusinessInfo(id, libelle) { Value = valeur });
        }

        private static string LireInfo(ContainerRootDescription description, Guid id)
        {
            // A null description or an absent info both give null, which every caller treats as a
            // missing or invalid value.
            BusinessInfo info = description == null ? null : description.GetBusinessInfo(id);
            return info == null ? null : info.Value;
        }

        #endregion
    }
}

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Constantes;
    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
    using Lanlavik.Compta.ComptaGenerale.Migrations;
    using Lanlavik.Compta.ComptaGenerale.Periodes;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.Echanges;
    using Lanlavik.Compta.Common.Echanges.ExtractionIntegration;
    using Lanlavik.Compta.Common.Enumerations;
    using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
    using Lanlavik.CFGIP.Common;
    using Lanlavik.CFGIP.General.Parametres.Tiers;
    using Lanlavik.CFGIP.General.Tiers;
    using Lanlavik.Data;
    using Lanlavik.IO;
    using Ionic.Zip;
    using Lanlavik.Security.Cryptography;
    using Dossier = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier;

    /// <summary>
    /// Classe des règles des échanges
    /// </summary>
    public static class EchangesRules
    {
        /// <summary>
        /// Clé de chiffrement de la clé de confiance
        /// </summary>
        public static readonly string CRYPTKEY = "CRYPTKEY_PLACEHOLDER";

        /// <summary>
        /// Vecteur d'initialisation du chiffrement de la clé de confiance
        /// </summary>
        public static readonly string CRYPTIV = "CRYPTIV_PLACEHOLDER";

        /// <summary>
        /// Identifiant de l'import d'intégration des immo externe
        /// </summary>
        public static readonly string IdentifiantEchangeIpaInterface = "EchangeIpaInterface";

        /// <summary>
        /// Identifiant de l'import d'intégration des tableaux de bord
        /// </summary>
        public static readonly string IdentifiantEchangeTableauxBord = "EchangeTableauxBord";

        /// <summary>
        /// Identifiant de l'echange de fichier de sauvegarde GE
        /// </summary>
        public static readonly string IdentifiantEchangeSauvegardeGE = "EchangeSauvegardeGE";

        /// <summary>
        /// Nom du fichier XML contenant les informations techniques des formes.
        /// </summary>
        public static readonly string NomFichierXMLFormes = "ListeFormes.xml";

        /// <summary>
        /// Nom du fichier XML contenant les informations techniques des états.
        /// </summary>
        public static readonly string NomFichierXMLEtats = "ListeEtats.xml";

        /// <summary>
        /// Identifiant de l'echange de fichier de sauvegarde TDB
        /// </summary>
        public static readonly string IdentifiantEchangeTdb = "EchangeSauvegardeTDB";

        /// <summary>
        /// Nom du fichier XML contenant les informations techniques des tableaux de bord.
        /// </summary>
        public static readonly string NomFichierXMLTdb = "ListeTableauxDeBord.xml";

        /// <summary>
        /// Nom du fichier XML contenant les informations techniques des indicateurs.
        /// </summary>
        public static readonly string NomFichierXMLIndicateurs = "ListeIndicateurs.xml";

        /// <summary>
        /// Constante des sauvegarde de la version complète
        /// </summary>
        public static readonly string NomFichier = "TORTALIA_";

        /// <summary>
        /// Constante des sauvegarde de la version complète
        /// </summary>
        public static readonly string NomSauvegardeBramerioSansExtension = "Bramerio";

        /// <summary>
        /// Constante des sauvegarde de la version complète
        /// </summary>
        public static readonly string NomSauvegardeBramerio = "Bramerio.svi";

        private const string Bramerio = "BRAMERIO";

        /// <summary>
        /// Donner le chemin du repertoire temporaire pour un traitement d'échange collaboratif.
        /// </summary>
        /// <returns>le chemin du repertoire temporaire traitement échange collaboratif.</returns>
        public static string ObtenirCheminRepertoireTempLanlavik()
        {
            return Path.Combine(Path.GetTempPath(), CstExtractionIntegration.RepertoireLanlavik);
        }

        /// <summary>
        /// Donner le chemin du repertoire temporaire pour un traitement d'échange collaboratif.
        /// </summary>
        /// <param name="idTraitement">L'identifiant du traitement.</param>
        /// <returns>le chemin du repertoire temporaire traitement échange collaboratif.</returns>
        public static string ObtenirCheminRepertoireTempTraitement(Guid idTraitement)
        {
            return Path.Combine(ObtenirCheminRepertoireTempLanlavik(), idTraitement.ToString());
        }

        /// <summary>
        /// Donner le nom du fichier 
        /// </summary>
        /// <param name="codeDossier">code dossier à integrer</param>
        /// <param name="date">Date à extraire</param>
        /// <returns>Retourne le nom du fichier</returns>
        public static string DonnerNomFichier(
            string codeDossier, DateTime date)
        {
            var dateSaisi = date.ToString("ddMMyyyy HHmmss");

            return Path.Combine(new string[]
            {
                EchangesRules.NomFichier + codeDossier + "-" + dateSaisi
            });
        }

        /// <summary>
        /// Donner le nom du fichier 
        /// </summary>
        /// <param name="codeDossier">code dossier à integrer</param>
        /// <param name="date">Date à extraire</param>
        /// <returns>Retourne le nom du fichier</returns>
        public static string DonnerNomFichierSecondaire(
            string codeDossier, DateTime date)
        {
            var dateSaisi = date.ToString("ddMMyyyy HHmmss");

            return Path.Combine(new string[]
            {
                EchangesRules.NomFichier + codeDossier + "-Exo3-" + dateSaisi
            });
        }

        /// <summary>
        /// Donner le nom du fichier 
        /// </summary>
        /// <param name="racineAUtiliser">Répertoire sélectionné</param>
        /// <param name="codeDossier">code dossier à integrer</param>
        /// <param name="date">Date à extraire</param>
        /// <returns>Retourne le nom du fichier</returns>
        public static string DonnerNomFichierSauvegardeComplete(
            string racineAUtiliser, 
            string codeDossier, 
            DateTime date)
        {
            var dateSaisi = date.ToString("ddMMyyyy HHmmss");

            return Path.Combine(racineAUtiliser, (NomFichier + Bramerio) + "-" + codeDossier + "-" + dateSaisi);
        }

        /// <summary>
        /// Donne le nom du répertoire technique Lanlavik, le créé ou pas
        /// </summary>
        public static void CreerRepertoireLanlavik()
        {
            if (!Directory.Exists(ObtenirCheminRepertoireTempLanlavik()))
            {
                Directory.CreateDirectory(Path.Combine(
                    new string[]
                    {
                        ObtenirCheminRepertoireTempLanlavik()
                    }));
            }
        }

        /// <summary>
        /// Création du fichier à partir du stream 
        /// </summary>
        /// <param name="stream">Le stream à enregistrer</param>
        /// <param name="chemin">Le nom complet du fichier</param>
        /// <param name="nomFichier">Le nom du fichier</param>
        public static void CreerFichierPhysique(Stream stream, string chemin, string nomFichier)
        {
            if (!Directory.Exists(chemin))
            {
                Directory.CreateDirectory(chemin);
            }

            using (var fileStream = new FileStream(Path.Combine(chemin, nomFichier), FileMode.Create))
            {
                StreamHelper.CopyStream(stream, fileStream);
            }
        }

        /// <summary>
        /// Transformer le ou les fichiers source en un ECR, DAT ou AFB pour prise en charge dans Moteur Comptable web.
        /// </summary>
        /// <param name="repertoireTravail">Répertoire de travail pour le traitement</param>
        /// <param name="importFichierECRParam">Informations sur le fichier d'échange source</param>
        /// <returns>Retourne une barre de dialogue avec l'erreur rencontrée</returns>
        public static BusinessResult TransformerFichierSourcePourIntegration(DirectoryInfo repertoireTravail, ImportFichierParam importFichierECRParam)
        {
            var resultat = new BusinessResult();

            switch (importFichierECRParam.TypeFluxFichier)
            {
                // Le fichier reçu est un ECR-DAT-AFB => Il est juste renommé pour le moteur
                case TypeFluxFichier.Ecritures:
                    TransformerFichierSourcePourTypeEcriture(repertoireTravail, importFichierECRParam);
                    break;
                // Le fichier reçu est un zip de fichiers numérisés => il est dézippé et renommé pour le moteur comptable.
                case TypeFluxFichier.Dematerialise:
                    resultat.Merge(TransformerFichierSourcePourTypeDematerialise(repertoireTravail, importFichierECRParam.CheminFichier));
                    break;
            }

            return resultat;
        }

        /// <summary>
        /// Renommage d'un fichier de type écriture comptable venant d'Lanlavik.Compta.Web pour le transformer en fichier de travail 
        /// qui sera exploité en fin par le moteur comptable.
        /// </summary>
        /// <param name="repertoireTravail">Répertoire de travail spécifique à cet échange</param>
        /// <param name="importFichierParam">Information sur le stream envoyé</param>
        public static void TransformerFichierSourcePourTypeEcriture(DirectoryInfo repertoireTravail, ImportFichierParam importFichierParam)
        {
            using (FileStream fileStream = File.Create(Path.Combine(repertoireTravail.FullName, "COFTW.BELLATRO")))
            {
                StreamHelper.CopyStream(importFichierParam.InStream, fileStream);
            }
        }

        /// <summary>
        /// Transformer un fichier de dématérialisé venant d'Lanlavik.Compta.Web pour le transformer en fichier de travail 
        /// qui sera exploité en fin par le moteur comptable.
        /// </summary>
        /// <param name="repertoireTravail">Répertoire de travail spécifique à cet échange</param>
        /// <param name="cheminFichier">Information sur le stream envoyé</param>
        /// <returns>Retourne le résultat de l'opération</returns>
        public static BusinessResult TransformerFichierSourcePourTypeDematerialise(DirectoryInfo repertoireTravail, string cheminFichier)
        {
            var resultat = new BusinessResult();
            try
            {
                var repertoireDocumentAssocies = new DirectoryInfo(Path.Combine(repertoireTravail.FullName, CstEchangePrest.RepertoireDocAssocie));
                repertoireDocumentAssocies.Create();

                // Extraction du zip envoyé par le serveur Web.
                using (var zip = ZipFile.Read(cheminFichier))
                {
                    string racine = Path.GetFullPath(repertoireDocumentAssocies.FullName);
                    if (!racine.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
                    {
                        racine += Path.DirectorySeparatorChar;
                    }

                    foreach (ZipEntry entree in zip.Entries)
                    {
                        string cheminCible = Path.GetFullPath(Path.Combine(racine, entree.FileName));
                        if (!cheminCible.StartsWith(racine, StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }

                        entree.Extract(repertoireDocumentAssocies.FullName, ExtractExistingFileAction.OverwriteSilently);
                    }
                }

                FileInfo[] fileInfos = repertoireDocumentAssocies.GetFiles();

                // S'il y a un seul fichier ECR dans l'archive , on renome le fichier avec le nom que le moteur comptable exploite puis on le déplace à la main du répertoire de travail.
                var fichier = fileInfos?.Count(z => z.Name.EndsWith(".ECR", StringComparison.OrdinalIgnoreCase)) == 1 ? fileInfos.First(z => z.Name.EndsWith(".ECR", StringComparison.OrdinalIgnoreCase)) : null;
                if (fichier != null)
                {
                    File.Move(fileInfos.First(z => z.Name.EndsWith(".ECR", StringComparison.OrdinalIgnoreCase)).FullName, Path.Combine(repertoireTravail.FullName, CstEchangePrest.FichierCOFTW));
                }
                else
                {
                    resultat.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.AucunFichierECR", cheminFichier);
                }
            }
            catch (ZipException e)
            {
                var messageErreurClee = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.MemeCle", CultureInfo.CurrentUICulture);

                string message;
                if (string.Equals(e.InnerException?.Message, messageErreurClee, StringComparison.CurrentCulture))
                {
                    message = "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.PbLectureArchiveNomFichier";
                }
                else
                {
                    message = "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.PbLectureArchive";
                }

                resultat.AddError(
                    COBusinessErrorKinds.DonneeIncorrecte,
                    ApplicationResources.Instance.GetStringByLanguage(message, CultureInfo.CurrentUICulture));
            }

            return resultat;
        }

        /// <summary>
        /// Contrôle la signature du fichier .WWZ. 
        /// </summary>
        /// <param name="repertoire">L'objet du répertoire contenant les documents reçus lors de la réception.</param>
        /// <returns>BusinessResult</returns>
        public static BusinessResult<bool> ControlerSignature(FileSystemInfo repertoire)
        {
            var resultat = SignatureEchangesRules.ControlerSignature(new FileInfo(Path.Combine(repertoire.FullName, CstEchangePrest.FichierWWZTravail)));

            return resultat;
        }

        /// <summary>
        /// Donne la correspondance entre la classe dans le fichier et celle Lanlavik
        /// </summary>
        /// <param name="classeJnl">Classe pour transfert</param>
        /// <returns>La classe du journal</returns>
        public static ClasseEcriture DonnerCorrespondanceClasse(string classeJnl)
        {
            switch (classeJnl)
            {
                case "fi":
                    return ClasseEcriture.Fiscale;
                case "ge":
                    return ClasseEcriture.Gestion;
                case "ly":
                    return ClasseEcriture.LY;
                case "mi":
                    return ClasseEcriture.Mixte;
                default:
                    return ClasseEcriture.Mixte;
            }
        }

        /// <summary>
        /// Donne la correspondance entre le type d'extourne dans le fichier et celui Lanlavik
        /// </summary>
        /// <param name="typeExt">Code type extourne pour transfert</param>
        /// <returns>Le type d'extourne</returns>
        public static TypeExtourne? DonnerCorrespondanceTypeExtourne(string typeExt)
        {
            TypeExtourne? typeExtourne = null;
            switch (typeExt)
            {
                case "1e": 
                    typeExtourne = TypeExtourne.PremierJourPeriode;
                    break;
                case "2e":
                    typeExtourne = TypeExtourne.DernierJourPeriode;
                    break;
                case "de":
                    typeExtourne = TypeExtourne.DateSaisie;
                    break;
            }
            return typeExtourne;
        }

        /// <summary>
        /// Donne la correspondance entre le type de journal dans le fichier et celui Lanlavik
        /// </summary>
        /// <param name="typeJnl">Type journal pour transfert</param>
        /// <returns>Le type de journal</returns>
        public static TypeJournal DonnerCorrespondanceTypeJournal(string typeJnl)
        {
            switch (typeJnl)
            {
                case "ac": 
                    return TypeJournal.Achat;
                case "od":
                    return TypeJournal.OD;
                case "an":
                    return TypeJournal.AN;
                case "si":
                    return TypeJournal.Situation;
                case "ex":
                    return TypeJournal.Extourne;
                case "st":
                    return TypeJournal.Stock;
                case "ly":
                    return TypeJournal.Lettrage;
                case "tr":
                    return TypeJournal.Tresorerie;
                case "ve":
                    return TypeJournal.Vente;
                case "ed":
                    return TypeJournal.GestionBalanceAge;
                default:
                    return TypeJournal.Inconnu;
            }
        }

        /// <summary>
        /// Donne le numéro de version renvoyée par le logiciel, raccourci à 10 positions max
        /// car le champ TPS fait 10 caractères
        /// </summary>
        /// <param name="version">version sous forme d'objet de type System.Version</param>
        /// <returns>version sous forme de string, au préalable raccourcie à 10 caractères max</returns>
        public static string DonnerNumeroVersion(Version version)
        {
            string numeroVersion;
            var maxTaillePourTPS = 10;
            if (version != null)
            {
                numeroVersion = version.ToString(3);
                if (numeroVersion.Length > maxTaillePourTPS)
                {
                    numeroVersion = version.ToString(2);
                }
            }
            else
            {
                numeroVersion = string.Empty;
            }

            return numeroVersion;
        }

        /// <summary>
        /// Renvoi un type de traitement qui est spécifique a l'échange Rapport de traitements
        /// selon l'echange appelant
        /// </summary>
        /// <param name="appelant">Enum type appelant échange</param>
        /// <returns>EnumTypeTraitementRapport</returns>
        public static EnumTreatmentType DonnerTypeTraitement(TypeAppelantEchange appelant)
        {
            EnumTreatmentType resultat;
            switch (appelant)
            {
                case TypeAppelantEchange.EchangesGestionCommerciale:
                    resultat = EnumTreatmentType.ImportEnMasseEchangeGestionCommercial;
                    break;
                case TypeAppelantEchange.ImportExistencesEcritures:
                    resultat = EnumTreatmentType.ImportExistencesEcritures;
                    break;
                case TypeAppelantEchange.ImportFlux:
                    resultat = EnumTreatmentType.ImportEnMasseEchangeGestionCommercial;
                    break;
                case TypeAppelantEchange.IntegrationP4SilaeWeb:
                    resultat = EnumTreatmentType.ImportDonneesP4Silae;
                    break;
                case TypeAppelantEchange.Traitements:
                    resultat = EnumTreatmentType.ImportEnMasseEchangeGestionCommercial;
                    break;
                case TypeAppelantEchange.IntegrationP4SilaeEnCours:
                    resultat = EnumTreatmentType.ImportDonneesP4Silae;
                    break;
                case TypeAppelantEchange.IntegrationP4Odbc:
                    resultat = EnumTreatmentType.ImportDonneesP4ODBC;
                    break;
                case TypeAppelantEchange.IntegrationP4OleDB:
                    resultat = EnumTreatmentType.ImportDonneesP4OLEDB;
                    break;
                case TypeAppelantEchange.ImportSilae:
                    resultat = EnumTreatmentType.ImportSilae;
                    break;
                case TypeAppelantEchange.ImportSilaeWeb:
                    resultat = EnumTreatmentType.ImportSilaeWeb;
                    break;
                case TypeAppelantEchange.ImportImportEcrWeb:
                    resultat = EnumTreatmentType.ImportEcrituresWeb;
                    break;
                case TypeAppelantEchange.ExportEcrituresWebStandard:
                    resultat = EnumTreatmentType.ExportGestionCommercialWebStandard;
                    break;
                case TypeAppelantEchange.ExportEcrituresWebAdvanceSelected:
                    resultat = EnumTreatmentType.ExportGestionCommercialWebAdvanceSelected;
                    break;
                default:
                    resultat = EnumTreatmentType.ImportEnMasseEchangeGestionCommercial;
                    break;
            }

            return resultat;
        }

        /// <summary>
        /// Initialisation de la description de service collaboratif à partir de la description du dossier
        /// </summary>
        /// <param name="dossierClientCollaboratif">informations du dossier du client collaboratif envoyé par l'importateur sur le serveur web</param>
        /// <returns>les informations sur les services disponibles</returns>
        public static DescriptionServicesCollaboratifs InitialiserDescriptionServicesCollaboratifs(DossierClientCollaboratif dossierClientCollaboratif)
        {
            DescriptionServicesCollaboratifs descriptionDossierclientCollaboratif = null;
            if (dossierClientCollaboratif != null)
            {
                descriptionDossierclientCollaboratif = new DescriptionServicesCollaboratifs
                {
                    EstServiceCollaboratifAnalytiqueActif = DroitsRules.EstModuleAnalytiquePartenaireActif(dossierClientCollaboratif.ListeModulesComptaCollaboratif),
                    EstServiceCollaboratifConsultationActif = DroitsRules.EstModuleConsultationPartenaireActif(dossierClientCollaboratif.ListeModulesComptaCollaboratif),
                    EstServiceCollaboratifDeclarationTVAActif = DroitsRules.EstModuleDeclTVAPartenaireActif(dossierClientCollaboratif.ListeModulesComptaCollaboratif),
                    EstServiceCollaboratifGestionAchatVentesTresoActif = DroitsRules.EstModuleSaisiePartenaireActif(dossierClientCollaboratif.ListeModulesComptaCollaboratif),
                    EstServiceCollaboratifQualificationRelevesBancaireActif = DroitsRules.EstModuleQualifRBqCollaboratifActif(dossierClientCollaboratif.ListeModulesComptaCollaboratif),
                    EstServiceCollaboratifReglementsFournisseursActif = DroitsRules.EstModuleRegltFournisseurPartenaireActif(dossierClientCollaboratif.ListeModulesComptaCollaboratif),
                    EstServiceCollaboratifZCaisseActif = DroitsRules.EstModuleCaisseCollaboratifActif(dossierClientCollaboratif.ListeModulesComptaCollaboratif),
                    EstServiceCollaboratifImportActif = DroitsRules.EstModuleInterfaceParametrablePartenaireActif(dossierClientCollaboratif.ListeModulesComptaCollaboratif),
                };
            }

            return descriptionDossierclientCollaboratif;
        }

        /// <summary>
        /// Permet de vérifier que les exercices extraits existent et sont ouverts dans le dossier chargé.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="estContratPrest">Emetteur contrat prest partenaire ou client</param>
        /// <param name="infosExercice">informations du fichier âWWZ</param>
        /// <param name="listeExercicesRecus">Informations des exercices reçus</param>
        /// <param name="listeJournauxRecus">Informations des journaux reçus.</param>
        /// <param name="estControlePeriodeObligatoire">Est ce que le contrôle de la période visée est obligatoire</param>
        /// <param name="fournisseur">Service de données</param>
        /// <returns>Le résultat du contrôle des exercices</returns>
        public static BusinessResult ControlerExercices(Guid dossierId, bool estContratPrest, IInfosEnteteFichierExercice infosExercice, List<ExerciceEchangesPrest> listeExercicesRecus, List<JournalEchangesPrest> listeJournauxRecus, bool estControlePeriodeObligatoire, IFournisseurDonneesEchanges fournisseur)
        {
            var resultat = new BusinessResult();

            // 1er paramètre obligatoire
            var result = DonnerExerciceId(dossierId, infosExercice.DateDebutExercice1.Value, infosExercice.DateFinExercice1.Value, fournisseur);
            resultat.Merge(result);
            if (result.IsSuccess)
            {
                Guid id1 = result.Value;

                Guid id2 = Guid.Empty;
                if (infosExercice.DateDebutExercice2 != null)
                {
                    // 2e paramètre facultatif 
                    var result2 = DonnerExerciceId(dossierId, infosExercice.DateDebutExercice2.Value, infosExercice.DateFinExercice2.Value, fournisseur);
                    resultat.Merge(result2);
                    if (result2.IsSuccess)
                    {
                        id2 = result2.Value;
                    }
                }

                if (resultat.IsSuccess)
                {
                    if (estControlePeriodeObligatoire)
                    {
                        resultat.Merge(ControlerPeriode(dossierId, id1, infosExercice.DateDebutExercice1, id2, infosExercice.DateDebutExercice2, fournisseur));
                    }

                    if (resultat.IsSuccess)
                    {
                        resultat.Merge(ControlerExercices(dossierId, id1, id2, infosExercice.DateDebutExercice1, infosExercice.DateDebutExercice2, listeExercicesRecus, estContratPrest, fournisseur));

                        if (resultat.IsSuccess && !infosExercice.EstSuppressionEcrituresDestinataireExercice1Cochee && !Guid.Empty.Equals(id1))
                        {
                            resultat.Merge(ControlerJournaux(dossierId, id1, id2, listeJournauxRecus, fournisseur));
                        }
                    }
                }
            }

            return resultat;
        }

        // A appeler uniquement en cas d'exercice à intégrer et si exercice destination créé ou trouvé.
       private static BusinessResult ControlerJournaux(Guid dossierId, Guid exercice1Id, Guid exercice2Id, List<JournalEchangesPrest> listeJnl, IFournisseurDonneesEchanges fournisseur)
        {
            BusinessResult resultat = new BusinessResult();

            foreach (JournalEchangesPrest journal in listeJnl)
            {
                resultat.Merge(VerifierEcrituresJournal(journal, dossierId, exercice1Id, fournisseur));
                if (resultat.IsSuccess && !Guid.Empty.Equals(exercice2Id))
                {
                    resultat.Merge(VerifierEcrituresJournal(journal, dossierId, exercice2Id, fournisseur));
                }

                if (!resultat.IsSuccess)
                {
                    break;
                }
            }

            return resultat;
        }

        private static BusinessResult VerifierEcrituresJournal(JournalEchangesPrest journal, Guid dossierId, Guid exerciceId, IFournisseurDonneesEchanges fournisseur)
        {
            BusinessResult resultat = new BusinessResult();

            BusinessResult<Journal> journalResult = fournisseur.ChargerJournal(dossierId, exerciceId, journal.Code);
            resultat.Merge(journalResult);
            if (journalResult.Value != null && journalResult.Value.ClasseEcriture != journal.ClasseEcriture)
            {
                BusinessResult<string> libelleResult = fournisseur.ChargerLibelleDerniereEcriJnlParNoPiece(dossierId, exerciceId, journalResult.Value.Id);
                resultat.Merge(libelleResult);

                if (!string.IsNullOrWhiteSpace(libelleResult.Value))
                {
                    resultat.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.ClasseJournalDifferente", journal.Code, journal.Libelle);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Permet de vérifier que les exercices extraits existent et sont ouverts dans le dossier chargé.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="exercice1Id">L'identifiant de l'exercice 1</param>
        /// <param name="exercice2Id">L'identifiant de l'exercice 2</param>
        /// <param name="dateDebutExo1">Date debut exercice 1</param>
        /// <param name="dateDebutExo2">Date debut exercice 2</param>
        /// <param name="listeExo">Informations des exercices reçus</param>
        /// <param name="estContratPrest">Emetteur contrat prest partenaire ou client</param>
        /// <param name="fournisseur">Fournisseur de données</param>
        /// <returns>Le résultat du contrôle des exercices</returns>
        public static BusinessResult ControlerExercices(Guid dossierId, Guid exercice1Id, Guid exercice2Id, DateTime? dateDebutExo1, DateTime? dateDebutExo2, List<ExerciceEchangesPrest> listeExo, bool estContratPrest, IFournisseurDonneesEchanges fournisseur)
        {
            BusinessResult resultat = new BusinessResult();
            resultat.Merge(ControlerExerciceRecu(listeExo.FirstOrDefault(exo => dateDebutExo1.Value.IsGreaterThanOrEqualTo(exo.DtDeb) && dateDebutExo1.Value.IsLessThanOrEqualTo(exo.DtFin)), dossierId, exercice1Id, estContratPrest, fournisseur));

            // Cas spécifique renouvellement exercice :
            // cas ou le 1er exercice de fichier existe en clos et dont le prochain exercice est ouvert, on importe sur l'exercice suivant ouvert (existant) + l'exercice clos qu'il a fournit (qui n'existe pas)
            if (resultat.IsSuccess && !Guid.Empty.Equals(exercice2Id))
            {
                resultat.Merge(ControlerExerciceRecu(listeExo.FirstOrDefault(exo => exo.DtDeb.IsEqualTo(dateDebutExo2.Value)), dossierId, exercice2Id, estContratPrest, fournisseur));
            }

            return resultat;
        }

        /// <summary>
        /// Permet de contrôler l'exercice existant dans le fichier reçu.
        /// </summary>
        /// <param name="exerciceFichier">L'exercice issu du fichier.</param>
        /// <param name="dossierId">Dossier ID</param>
        /// <param name="exerciceId">Identifiant de l'exercice du dossier</param>
        /// <param name="estContratPrest">Emetteur contrat prest partenaire ou client</param>
        /// <param name="fournisseur">Fournisseur de données</param>
        /// <returns>Résultat des contrôles.</returns>
        private static BusinessResult ControlerExerciceRecu(
            ExerciceEchangesPrest exerciceFichier, Guid dossierId, Guid exerciceId, bool estContratPrest, IFournisseurDonneesEchanges fournisseur)
        {
            var resultat = new BusinessResult();

            BusinessResult<Exercice> exerciceDossier = fournisseur.DonnerExerciceParId(dossierId, exerciceId);
            resultat.Merge(exerciceDossier);

            if (resultat.IsSuccess)
            {
                // Contrôle n°1 : Exercice existant clos. Refus.
                if (exerciceDossier.Value != null && exerciceDossier.Value.EtatExerciceId == EtatExercice.Clos)
                {
                    resultat.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.OuvertureDossierSurExerciceClos");
                }
            }

            if (!resultat.IsSuccess)
            {
                return resultat;
            }

            // Contrôle n°2 : Exercice clos dans le fichier reçu et exercice (l'id n'est pas vide) trouvé dans le dossier
            if (exerciceFichier.EtatExerciceId == EtatExercice.Clos && exerciceDossier.Value != null)
            {
                // Le contrôle retourne OK dans tous les cas sauf si l'exercice précédent de celui trouvé est l'exercice ouvert dans le dossier
                // Cas de double ouverture d'exercice detecté suite au controle n°1.
                BusinessResult<Exercice> exercicePrecedentCourant = fournisseur.DonnerExercicePrecedent(dossierId, exerciceId);
                resultat.Merge(exercicePrecedentCourant);

                if (exerciceDossier.Value.EtatExerciceId == EtatExercice.Ouvert && exercicePrecedentCourant.Value != null)
                {
                    if (exercicePrecedentCourant.Value.EtatExerciceId == EtatExercice.Ouvert)
                    {
                        resultat.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.ExerciceClosOuvertDansDossier", exerciceFichier.DtDeb, exerciceFichier.DtFin);
                        return resultat;
                    }
                    else
                    {
                        if (estContratPrest)
                        {
                            resultat.AddWarning(BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.ConfirmationExerciceClos", exerciceFichier.DtDeb, exerciceFichier.DtFin);
                        }
                    }
                }
            }

            if (exerciceDossier.Value == null)
            {
                resultat.Merge(TraiterCasExerciceInexistant(exerciceFichier, dossierId, fournisseur));
            }

            return resultat;
        }

        private static BusinessResult TraiterCasExerciceInexistant(ExerciceEchangesPrest exerciceFichier, Guid dossierId, IFournisseurDonneesEchanges fournisseur)
        {
            BusinessResult resultat = new BusinessResult();

            if (exerciceFichier.EtatExerciceId == EtatExercice.Ouvert)
            {
                BusinessResult<List<Guid>> result = fournisseur.ChargerListeExercicesOuverts(dossierId);
                resultat.Merge(result);

                if (resultat.IsSuccess && !EnumerableHelper.IsNullOrEmpty(result.Value) && result.Value.Count >= 2)
                {
                    // Contrôle n°3 bis : Plus de 2 exercices reçus constatés, un ouvert et un à créer.
                    resultat.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.ExerciceOuvertNonExistant", exerciceFichier.DtDeb, exerciceFichier.DtFin);
                }
            }

            // Contrôle n°4 : Un exercice dont la date début ou la date fin est compris dans cet exercice existe dans le dossier.
            // Controle ajouté pour prendre en compte une création possible du dernier exercice clos même dans un dossier dont peu d'exercices sont ouverts. Exemple le dossier fournit au cabinet par le client comporte 20/03/2018 comme date de fin du dernier exercice clos. Le dossier contient les exeercices du 01/01/2017 au 31/12/2017 clos, 01/01/2018 au 31/12/2018 clos et 01/01/2019 au 31/12/2019 ouvert.
            BusinessResult<Exercice> result2 = fournisseur.DonnerExerciceParDate(dossierId, exerciceFichier.DtDeb);
            resultat.Merge(result2);
            if (result2.IsSuccess && result2.Value == null)
            {
                result2 = fournisseur.DonnerExerciceParDate(dossierId, exerciceFichier.DtFin);
                resultat.Merge(result2);
            }

            if (resultat.IsSuccess)
            {
                if (result2.Value != null)
                {
                    resultat.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.ExerciceImpossibleACreer", exerciceFichier.DtDeb, exerciceFichier.DtFin);
                }
                else
                {
                    // Contrôle n°5 : L'exercice dont la date début <= dateFin et dont la date début >= dateDébut de l'exercice ouvert précedent existe dans le dossier.
                    result2 = fournisseur.DonnerExerciceParDate(dossierId, exerciceFichier.DtDeb.AddDays(-1));

                    // Suppression du controle si un des 2 exercices suivants existent dans le dossier > Anciennement controle sur la date debut de l'exercice ouvert.
                    if (result2.IsSuccess && result2.Value == null)
                    {
                        result2 = fournisseur.DonnerExerciceParDate(dossierId, exerciceFichier.DtFin.AddDays(1));
                        resultat.Merge(result2);
                    }

                    if (result2.IsSuccess && result2.Value == null)
                    {
                        resultat.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.ExerciceImpossibleACreer", exerciceFichier.DtDeb, exerciceFichier.DtFin);
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Verifier si la période visée du dossier n'est pas au delà de la date
        /// début de l'exercice extrait
        /// </summary>
        /// <param name="dossierId">Id dossier</param>
        /// <param name="exerciceId">Id exercice</param>
        /// <param name="dateDebutExercice">Date début d'un exercice du fichier</param>
        /// <param name="fournisseur">Fournisseur de données asynchrone</param>
        /// <returns>Returne None si le contrôle réussi et une erreur bloquante sinon</returns>
        private static BusinessResult EstPeriodeVisee(Guid dossierId, Guid exerciceId, DateTime dateDebutExercice, IFournisseurDonneesEchanges fournisseur)
        {
            var resultat = new BusinessResult();
            BusinessResult<Periode> periodeVisaRes = fournisseur.ChargerPeriodeExerciceHorsSituation(dossierId, exerciceId);

            resultat.Merge(periodeVisaRes);
            if (resultat.IsSuccess && periodeVisaRes.Value != null && periodeVisaRes.Value.PerioVisa != null)
            {
                if (periodeVisaRes.Value.PerioVisa.EtatVisaId == EtatVisa.Vise)
                {
                    resultat.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.PeriodeVisee", dateDebutExercice, periodeVisaRes.Value.DtFin);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Donner l'identifiant de l'exercice à partir du dossier, date début, date de fin
        /// </summary>
        /// <param name="dossierId">Le dossier trouvé</param>
        /// <param name="dateDebut">L'exercice trouvé et non modifié.</param>
        /// <param name="dateFin">Date fin.</param>
        /// <param name="fournisseur">Proxy pour accèder aux données asynchrones.</param>
        /// <returns>Résultat du chargement exercice</returns>
        public static BusinessResult<Guid> DonnerExerciceId(Guid dossierId, DateTime dateDebut, DateTime dateFin, IFournisseurDonneesEchanges fournisseur)
        {
            var resultat = new BusinessResult<Guid>();
            BusinessResult<Guid> exerciceIdRes = fournisseur.DonnerIdExercicePourDateDebutDateFin(dossierId, dateDebut, dateFin);
            resultat.Merge(exerciceIdRes);
            if (resultat.IsSuccess)
            {
                resultat.Value = exerciceIdRes.Value;
                if (Guid.Empty.Equals(exerciceIdRes.Value))
                {
                    BusinessResult<Guid?> result = fournisseur.DonnerExerciceIdDepuisDate(dossierId, dateDebut);
                    resultat.Merge(result);
                    if (result.IsSuccess && !GuidHelper.IsNullOrEmpty(result.Value))
                    {
                        resultat.Value = result.Value.Value;
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Contrôler la compatibilité de la version du dossier avec la version minimale du fichier reçu
        /// </summary>
        /// <param name="dossierId">Le dossier trouvé</param>
        /// <param name="versionFichier">Version du fichier reçu</param>
        /// <param name="versionMini">Version compatible mini</param>
        /// <param name="fournisseur">Proxy pour accèder aux données asynchrones.</param>
        /// <returns>Résultat du contrôle numéro de version</returns>
        public static BusinessResult ControlerNumeroVersion(Guid dossierId, string versionFichier, string versionMini, IFournisseurDonneesEchanges fournisseur)
        {
            BusinessResult resultat = new BusinessResult();
            BusinessResult<VersionsDossier> res = fournisseur.DonnerVersionsDossier(dossierId);
            resultat.Merge(res);
            if (resultat.IsSuccess && res.Value != null && res.Value.DerniereManipulation != null && !string.IsNullOrWhiteSpace(CstEchangePrest.VersionFichier) && !string.IsNullOrWhiteSpace(versionMini) && !string.IsNullOrWhiteSpace(versionFichier))
            {
                Version versionMiniVersion = new Version(versionMini);
                if (res.Value.DerniereManipulation.CompareTo(versionMiniVersion) < 0)
                {
                    resultat.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.VersionIncompatible", versionMini);
                }
            }
            else
            {
                resultat.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.VersionIncompatibleBase");
            }

            return resultat;
        }

        /// <summary>
        /// Effectue les controles de la période visée pour les deux exercices importés.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exercice1Id">Identifiant du 1er exercice à importer</param>
        /// <param name="dateDebutExo1">Date de debut du 1er exercice à importer</param>
        /// <param name="exercice2Id">Identifiant du 2e exercice à importer</param>
        /// <param name="dateDebutExo2">Date de debut du 2e exercice à importer</param>
        /// <param name="fournisseur">Fournisseur de données</param>
        /// <returns>Retourne le resultat des contrôles de période visee pour les deux exercices</returns>
        private static BusinessResult ControlerPeriode(Guid dossierId, Guid exercice1Id, DateTime? dateDebutExo1, Guid? exercice2Id, DateTime? dateDebutExo2, IFournisseurDonneesEchanges fournisseur)
        {
            var resultat = new BusinessResult();
            if (!Guid.Empty.Equals(exercice1Id) && dateDebutExo1.HasValue)
            {
                resultat.Merge(EstPeriodeVisee(dossierId, exercice1Id, dateDebutExo1.Value, fournisseur));
            }

            if (resultat.IsSuccess && !GuidHelper.IsNullOrEmpty(exercice2Id) && dateDebutExo2.HasValue)
            {
                resultat.Merge(EstPeriodeVisee(dossierId, exercice2Id.Value, dateDebutExo2.Value, fournisseur));
            }

            return resultat;
        }

        /// <summary>
        /// Effectue les controles de la période visée pour les deux exercices importés à partir de leurs dates.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="dateDebutExo1">Date de debut du 1er exercice à importer</param>
        /// <param name="dateFinExo1">Date de fin du 1er exercice à importer</param>
        /// <param name="dateDebutExo2">Date de debut du 2e exercice à importer</param>
        /// <param name="dateFinExo2">Date de fin du 2e exercice à importer</param>
        /// <param name="fournisseur">Fournisseur de données</param>
        /// <returns>Retourne le resultat des contrôles de période visee pour les deux exercices</returns>
        public static BusinessResult ControlerPeriode(Guid dossierId, DateTime? dateDebutExo1, DateTime? dateFinExo1, DateTime? dateDebutExo2, DateTime? dateFinExo2, IFournisseurDonneesEchanges fournisseur)
        {
            var resultat = new BusinessResult();
            Guid id1 = Guid.Empty;
            Guid id2 = Guid.Empty;

            if (dateDebutExo1.HasValue && dateFinExo1.HasValue)
            {
                var result1 = DonnerExerciceId(dossierId, dateDebutExo1.Value, dateFinExo1.Value, fournisseur);
                resultat.Merge(result1);
                if (result1.IsSuccess)
                {
                    id1 = result1.Value;
                }
            }

            if (dateDebutExo2.HasValue && dateFinExo2.HasValue)
            {
                var result2 = DonnerExerciceId(dossierId, dateDebutExo2.Value, dateFinExo2.Value, fournisseur);
                resultat.Merge(result2);
                if (result2.IsSuccess)
                {
                    id2 = result2.Value;
                }
            }

            if (resultat.IsSuccess)
            {
                resultat.Merge(ControlerPeriode(dossierId, id1, dateDebutExo1, id2, dateDebutExo2, fournisseur));
            }

            return resultat;
        }

        /// <summary>
        /// Vérifie la présence des paramètres de connexion de destination de synchro sur le dossier
        /// </summary>
        /// <param name="dossierId">Dossier Id</param>
        /// <param name="fournisseur">Fournisseur donnée echange</param>
        /// <returns>Donnée non manquante si synchro active et non manquante</returns>
        public static BusinessResult<bool> ControlerDestinationSynchroEchangePrest(Guid dossierId, IFournisseurDonneesEchanges fournisseur)
        {
            BusinessResult<bool> resultat = new BusinessResult<bool>();
            resultat.Value = false;

            BusinessResult<CO_PrefGenerale> synthesePreferenceValeurRes = fournisseur.ChargerSynthesePreferenceValeur(dossierId);
            resultat.Merge(synthesePreferenceValeurRes);
            if (resultat.IsSuccess && synthesePreferenceValeurRes.Value != null)
            {
                resultat.Value = synthesePreferenceValeurRes.Value.SynchroPlateforme ?? false;
            }

            // Soit le DossierHebergeur, soit le DossierClientCollaboratif
            if (resultat.Value == false)
            {
                BusinessResult<string> urlCynebexRes = fournisseur.LireUrlCynebexSynchro();
                resultat.Merge(urlCynebexRes);
                if (resultat.IsSuccess && !string.IsNullOrWhiteSpace(urlCynebexRes.Value))
                {
                    resultat.Value = true;
                }
            }

            return resultat;
        }

        /// <summary>
        /// Mise a jour des informations du dossier avant attribution
        /// </summary>
        /// <param name="infosEchangeReceptionWWZ">Informations techniques du comptable</param>
        /// <param name="gestionnaireMaj">Le proxy pour mettre à jour le dossier en asynchrone.</param>
        /// <returns>Représente le résultat avec des <see cref="BusinessError" /> s'il y a des erreurs ou une <see cref="BusinessWarning" /></returns>
        public static BusinessResult MajInfosDossierAvantReceptionWWZ(InfosEnteteFichierWWZ infosEchangeReceptionWWZ, IGestionnaireMajParametrageEchange gestionnaireMaj)
        {
            int? domaineRecuId = gestionnaireMaj.EstVersionPrestataire ? infosEchangeReceptionWWZ.DomaineClientId : infosEchangeReceptionWWZ.DomainePrestId;
            BusinessResult resultat = MAJDroitPerimetre(gestionnaireMaj, domaineRecuId, infosEchangeReceptionWWZ.ListeAutreDomaineRecus);
            if (resultat.IsSuccess && !gestionnaireMaj.EstVersionPrestataire)
            {
                resultat.Merge(MettreAJourTypeDosier(infosEchangeReceptionWWZ, gestionnaireMaj));

                if (resultat.IsSuccess)
                {
                    resultat.Merge(MettreAJourDateRevisionCollaboratif(infosEchangeReceptionWWZ, gestionnaireMaj));
                }

                // Mise a jour infos plateforme apres mise a jour asynchrone
                if (resultat.IsSuccess)
                {
                    resultat.Merge(MettreAJourInfosPlateforme(infosEchangeReceptionWWZ, gestionnaireMaj));
                }
            }

            return resultat;
        }

        /// <summary>
        /// Mettre à jour le type dossier.
        /// </summary>
        /// <param name="infosEchangeReceptionWWZ">Informations techniques du comptable</param>
        /// <param name="gestionnaireMaj">Le proxy pour mettre à jour le dossier en asynchrone.</param>
        /// <returns>Représente le résultat avec des <see cref="BusinessError" /> s'il y a des erreurs ou une <see cref="BusinessWarning" /></returns>
        private static BusinessResult MettreAJourTypeDosier(InfosEnteteFichierWWZ infosEchangeReceptionWWZ, IGestionnaireMajParametrageEchange gestionnaireMaj)
        {
            BusinessResult resultat = new BusinessResult();
            if (!string.Equals(gestionnaireMaj.TypeDossierCourant, infosEchangeReceptionWWZ.TypeDossier))
            {
                BusinessResult<Entreprise> entrepriseBusinessResult = gestionnaireMaj.LireEntreprise(gestionnaireMaj.DossierCourant.Id);
                resultat.Merge(entrepriseBusinessResult);

                if (resultat.IsSuccess)
                {
                    if (string.Equals(infosEchangeReceptionWWZ.TypeDossier, TypeDossier.Social.ToString().ToUpper(CultureInfo.CurrentCulture)))
                    {
                        entrepriseBusinessResult.Value.Description.InformationsComptables.TypeDossierId = TypeDossier.Social;
                    }
                    else
                    {
                        entrepriseBusinessResult.Value.Description.InformationsComptables.TypeDossierId = TypeDossier.Always;
                    }

                    resultat.Merge(gestionnaireMaj.EnregistrerEntreprise(entrepriseBusinessResult.Value));
                }
            }

            return resultat;
        }

        /// <summary>
        /// Met à jour la date de prise de connaissance échange collaboratif.
        /// </summary>
        /// <param name="infosEchangeReceptionWWZ">Informations techniques du comptable</param>
        /// <param name="gestionnaireMaj">Le proxy pour mettre à jour le dossier en asynchrone.</param>
        /// <returns>Représente le résultat avec des <see cref="BusinessError" /> s'il y a des erreurs ou une <see cref="BusinessWarning" /></returns>
        private static BusinessResult MettreAJourDateRevisionCollaboratif(InfosEnteteFichierWWZ infosEchangeReceptionWWZ, IGestionnaireMajParametrageEchange gestionnaireMaj)
        {
            BusinessResult resultat = new BusinessResult();
            if (gestionnaireMaj.DossierCourant.EstEntreprise && !object.Equals(gestionnaireMaj.DossierCourant.DossierEntreprise.DateRevisionCollaboratif, infosEchangeReceptionWWZ.DateRevisionCollaboratif))
            {
                DossierEntreprise dossierEntreprise = gestionnaireMaj.DossierCourant.DossierEntreprise;
                dossierEntreprise.DateRevisionCollaboratif = infosEchangeReceptionWWZ.DateRevisionCollaboratif;
                resultat.Merge(gestionnaireMaj.EnregistrerDossierEntp(dossierEntreprise));
            }

            return resultat;
        }

        /// <summary>
        /// Mettre à jour la valeur de la préférence JnlGestion en fonction de la valeur du fichier WWZ.
        /// </summary>
        /// <param name="gestionnaireMaj">Le proxy pour mettre à jour la préférence valeur en asynchrone</param>
        /// <param name="preference">Préférence dossier</param>
        /// <param name="estGestionGereeParDossierRecu">Valeur dossier recu</param>
        /// <returns>Représente le résultat avec des <see cref="BusinessError" /> s'il y a des erreurs ou une <see cref="BusinessWarning" /></returns>
        public static BusinessResult MajPreferenceDossierWWZ(IGestionnaireMajParametrageEchange gestionnaireMaj, CO_PrefGenerale preference, bool estGestionGereeParDossierRecu)
        {
            BusinessResult resultat = new BusinessResult();

            // Le contrôle fonctionne 2 fois entre l'incoming et l'avant traitement car la valeur peut changer dans l'incoming
            // mais le controle en incoming peut être différé avant la fin de l'incoming du coup les contôles d'avant traitement
            // ne veulent plus rien dire car ils n'effectuent pas la mise à jour.
            if (preference != null)
            {
                if (!preference.JnlGestion.HasValue || estGestionGereeParDossierRecu != preference.JnlGestion)
                {
                    CO_PrefGenerale preferenceToSave = preference.DeepCopy();
                    preferenceToSave.JnlGestion = estGestionGereeParDossierRecu;
                    resultat.Merge(gestionnaireMaj.EnregistrerPreferenceValeur(gestionnaireMaj.DossierCourant.Id, preferenceToSave));
                }
            }

            return resultat;
        }

        /// <summary>
        /// Creer le périmetre du dossier courant si il n'existe pas
        /// </summary>
        /// <param name="gestionnaireMaj">Le proxy pour mettre à jour le périmetre du dossier en asynchrone.</param>
        /// <param name="libelle">Libelle du perimetre a creer</param>
        /// <returns>Représente le résultat avec des <see cref="BusinessError" /> s'il y a des erreurs ou une <see cref="BusinessWarning" /></returns>
        private static BusinessResult CreerPerimetreDossier(IGestionnaireMajParametrageEchange gestionnaireMaj, string libelle)
        {
            BusinessResult resultat = new BusinessResult();

            // Périmetre dossier
            BusinessResult<Perimetre> periDossierRes = gestionnaireMaj.LirePerimetreDossier(gestionnaireMaj.DossierCourant.DomaineId, gestionnaireMaj.DossierCourant.Id);
            resultat.Merge(periDossierRes);
            if (resultat.IsSuccess && periDossierRes.Value == null)
            {
                // Si le périmetre du dossier n'existe pas on le crée.
                Perimetre periDossier = new Perimetre()
                {
                    DomaineId = gestionnaireMaj.DossierCourant.DomaineId,
                    DossierId = gestionnaireMaj.DossierCourant.Id,
                    Id = Guid.NewGuid(),
                    Libelle = libelle,
                    TypePerimetreId = TypePerimetre.Entreprise,
                    Suffixe = "DOS",
                };
                BusinessResult result = gestionnaireMaj.AjouterPerimetre(periDossier);
                resultat.Merge(result);
            }

            return resultat;
        }

        /// <summary>
        /// Charger ou creer perimetre domaine
        /// </summary>
        /// <param name="gestionnaireMaj">Proxy</param>
        /// <param name="domaineRecuId">Domaine recu</param>
        /// <param name="libelle">Libelle du perimetre a charger ou creer</param>
        /// <returns>Resultat</returns>
        private static BusinessResult<Perimetre> ChargerCreerPerimetreDomaine(IGestionnaireMajParametrageEchange gestionnaireMaj, int domaineRecuId, string libelle)
        {
            BusinessResult<Perimetre> resultat = new BusinessResult<Perimetre>();

            // Périmetre Domaine
            BusinessResult<Perimetre> res = gestionnaireMaj.DonnerPerimetreParDomaineId(domaineRecuId);
            if (res.IsSuccess && res.Value != null)
            {
                resultat.Value = res.Value;
            }
            else
            {
                // Si le périmetre du domaine n'existe pas on le crée.
                Perimetre periDomaine = new Perimetre()
                {
                    DomaineId = domaineRecuId,
                    DossierId = null,
                    Id = Guid.NewGuid(),
                    Libelle = libelle,
                    TypePerimetreId = TypePerimetre.Domaine,
                    Suffixe = "DOM",
                };
                BusinessResult result = gestionnaireMaj.AjouterPerimetre(periDomaine);
                if (result.IsSuccess)
                {
                    BusinessResult<Perimetre> res2 = gestionnaireMaj.DonnerPerimetreParDomaineId(domaineRecuId);
                    if (res2.IsSuccess && res2.Value != null)
                    {
                        resultat.Value = res2.Value;
                    }
                    else
                    {
                        resultat.Merge(res);
                        resultat.Merge(res2);
                    }
                }
                else
                {
                    resultat.Merge(res);
                    resultat.Merge(result);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Mise à jour des Droits des périmètres - 
        /// filiation clientPart --> ClientEquipe --> Prestataire
        ///  on ajoute les droits jusqu'au périmetre du dossier courant
        /// </summary>
        /// <param name="gestionnaireMaj">Proxy</param>
        /// <param name="domaineRecuId">domaine id de clientequipe</param>
        /// <returns>Résultat</returns>
        private static BusinessResult MAJDroitPerimetreIndiv(IGestionnaireMajParametrageEchange gestionnaireMaj, int domaineRecuId)
        {
            BusinessResult resultat = MAJDroitPerimetre(gestionnaireMaj, domaineRecuId, ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestForm.PrestataireComptable", CultureInfo.CurrentUICulture));

            return resultat;
        }

        /// <summary>
        /// Mise à jour des Droits des périmètres - 
        /// filiation clientPart(Ajout juste des droits jusqu'au périmetre du dossier courant)
        /// </summary>
        /// <param name="gestionnaireMaj">Proxy</param>
        /// <param name="domaineRecuId">domaine id de clientequipe</param>
        /// <param name="libellePerimetre">Libelle du perimetre pour la creation si besoin</param>
        /// <returns>Résultat</returns>
        private static BusinessResult MAJDroitPerimetre(IGestionnaireMajParametrageEchange gestionnaireMaj, int domaineRecuId, string libellePerimetre)
        {
            BusinessResult resultat = new BusinessResult();

            // Périmetre Domaine
            BusinessResult<Perimetre> res = gestionnaireMaj.DonnerPerimetreParDomaineId(gestionnaireMaj.DossierCourant.DomaineId);
            resultat.Merge(res);
            if (resultat.IsSuccess && res.Value != null)
            {
                BusinessResult<Perimetre> res2 = ChargerCreerPerimetreDomaine(gestionnaireMaj, domaineRecuId, libellePerimetre);
                resultat.Merge(res2);
                if (resultat.IsSuccess && res2.Value != null && !Guid.Equals(res.Value.Id, res2.Value.Id))
                {
                    BusinessResult<DroitPerimetre> res3 = gestionnaireMaj.LireDroitPerimetre(res.Value.Id, res2.Value.Id);
                    resultat.Merge(res3);
                    if (!res3.IsSuccess || res3.Value == null)
                    {
                        // Si le droit au périmetre n'existe pas on le crée.
                        DroitPerimetre droit = new DroitPerimetre()
                        {
                            ParametragePerimetreId = res2.Value.Id,
                            PrestatairePerimetreId = res.Value.Id,
                            PossedeDroitClientEquipe = true,
                            VersionMaxi = string.Empty,
                        };
                        BusinessResult result = gestionnaireMaj.AjouterDroitPerimetre(droit);
                        resultat.Merge(result);
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Mise à jour des Droits des périmètres - client
        /// </summary>
        /// <param name="gestionnaireMaj">Le proxy pour mettre à jour les perimetre dossier en asynchrone.</param>
        /// <param name="domaineRecuId">domaine id du prestataire</param>
        /// <returns>Représente le résultat avec des <see cref="BusinessError" /> s'il y a des erreurs ou une <see cref="BusinessWarning" /></returns>
        private static BusinessResult MAJDroitPerimetrePrest(IGestionnaireMajParametrageEchange gestionnaireMaj, int domaineRecuId)
        {
            BusinessResult resultat = new BusinessResult();

            // Périmetre Domaine
            BusinessResult<Perimetre> res = gestionnaireMaj.DonnerPerimetreParDomaineId(gestionnaireMaj.DossierCourant.DomaineId);
            resultat.Merge(res);
            if (resultat.IsSuccess && res.Value != null)
            {
                BusinessResult<Perimetre> res2 = ChargerCreerPerimetreDomaine(gestionnaireMaj, domaineRecuId, ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestForm.Client", CultureInfo.CurrentUICulture));
                resultat.Merge(res2);
                if (resultat.IsSuccess && res2.Value != null && !Guid.Equals(res.Value.Id, res2.Value.Id))
                {
                    BusinessResult<DroitPerimetre> res3 = gestionnaireMaj.LireDroitPerimetre(res.Value.Id, res2.Value.Id);
                    resultat.Merge(res3);
                    if (!res3.IsSuccess || res3.Value == null)
                    {
                        // Si le droit au périmetre n'existe pas on le crée.
                        DroitPerimetre droit = new DroitPerimetre()
                        {
                            ParametragePerimetreId = res2.Value.Id,
                            PrestatairePerimetreId = res.Value.Id,
                            PossedeDroitClientEquipe = true,
                            VersionMaxi = string.Empty,
                        };
                        BusinessResult result = gestionnaireMaj.AjouterDroitPerimetre(droit);
                        resultat.Merge(result);
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Attribution Droit Espace Client complet En fonction de la liste des autres domaines detectés dans le fichier
        /// </summary>
        /// <param name="gestionnaireMaj">Proxy</param>
        /// <param name="domaineRecuId">condtionné par la version en cours on choisi en task de faire DomainClientId ou DomainePrestId</param>
        /// <param name="listeDomaineAutre">Pour les autres domaines</param>
        /// <returns>Resultat</returns>
        private static BusinessResult MAJDroitPerimetre(IGestionnaireMajParametrageEchange gestionnaireMaj, int? domaineRecuId, List<int> listeDomaineAutre)
        {
            var resultat = new BusinessResult();
            if (domaineRecuId.HasValue)
            {
                if (gestionnaireMaj.EstVersionPrestataire)
                {
                    resultat = MAJDroitPerimetrePrest(gestionnaireMaj, domaineRecuId.Value);
                }
                else
                {
                    resultat = MAJDroitPerimetreIndiv(gestionnaireMaj, domaineRecuId.Value);
                }

                resultat.Merge(CreerPerimetreDossier(gestionnaireMaj, string.Format(CultureInfo.CurrentCulture, ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestForm.PerimetreDossier", CultureInfo.CurrentUICulture), gestionnaireMaj.DossierCourant.Code)));
            }

            if (resultat.IsSuccess && listeDomaineAutre != null && listeDomaineAutre.HasElement())
            {
                // Cas d'autre domaine
                foreach (int autreDomaineId in listeDomaineAutre)
                {
                    resultat.Merge(MAJDroitPerimetre(gestionnaireMaj, autreDomaineId, ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestForm.AutreDomaine", CultureInfo.CurrentUICulture, autreDomaineId)));
                }
            }

            return resultat;
        }

        /// <summary>
        /// Met a jour les informations de parametrage de la plateforme pour l'échange
        /// </summary>
        /// <param name="infos">informations de l'échange</param>
        /// <param name="gestionnaireMaj">Le proxy pour mettre à jour en asynchrone.</param>
        /// <returns>Représente le résultat avec des <see cref="BusinessError" /> s'il y a des erreurs ou une <see cref="BusinessWarning" /></returns>
        public static BusinessResult MettreAJourInfosPlateforme(InfosEnteteFichierWWZ infos, IGestionnaireMajParametrageEchange gestionnaireMaj)
        {
            var resultat = new BusinessResult();

            if (!string.IsNullOrEmpty(infos.CleConfiancePrestataire) && infos.DomainePrestId.HasValue && infos.DomainePrestId.Value != 0 && infos.EstSynchoActive != null)
            {
                string cleConfiance = SymetricCryptography.DecryptString(infos.CleConfiancePrestataire, EchangesRules.CRYPTKEY, EchangesRules.CRYPTIV, "MettreAJourInfosPlateforme");

                // Mise à jour des informations de paramétrage de la plateforme pour l'échange
                ContextePreference contexteOrigine = new ContextePreference
                {
                    IdDossierCourant = gestionnaireMaj.DossierCourant.Id,
                    EstDossierCourantEtalon = gestionnaireMaj.DossierCourant.EstEtalon,
                    ModeFonctionnement = ModeFonctionnementPreference.COMPTACLOUD,
#pragma warning disable 0612 // supprime les erreur de référence obsolette (preference pas standard / standard plus tard)
                    EstDossierCourantEtalonStandard = false
#pragma warning restore 0612
                };

                BusinessResult<AggregatPreferenceValeur<CO_PrefGenerale>> aggregatPreferenceValeurRes = gestionnaireMaj.ChargerAggregatPreferenceValeur(contexteOrigine);
                resultat.Merge(aggregatPreferenceValeurRes);

                if (resultat.IsSuccess && aggregatPreferenceValeurRes.Value != null && aggregatPreferenceValeurRes.Value.PreferenceValeurEsclave != null)
                {
                    aggregatPreferenceValeurRes.Value.PreferenceValeurEsclave.CodeDomaineComptable = infos.DomainePrestId;
                    aggregatPreferenceValeurRes.Value.PreferenceValeurEsclave.SynchroPlateforme = infos.EstSynchoActive;
                    resultat.Merge(gestionnaireMaj.EnregistrerPreferenceValeur(contexteOrigine, aggregatPreferenceValeurRes.Value.PreferenceValeurEsclave));

                    if (resultat.IsSuccess)
                    {
                        // Mise a jour de la Clé de confiance sur la préférence classique de la base collaboratif mettre en attente pour une entreprise et liste de dossier traite sur la partie asynchrone.
                        BusinessResult<bool> estBaseCollaboratif = gestionnaireMaj.EstBaseCollaborative(gestionnaireMaj.DossierCourant.DomaineId);
                        resultat.Merge(estBaseCollaboratif);
                        if (resultat.IsSuccess)
                        {
                            resultat.Merge(gestionnaireMaj.MettreAJourCleConfiance(gestionnaireMaj.DossierCourant.DomaineId, gestionnaireMaj.DossierCourant.Id, cleConfiance, !estBaseCollaboratif.Value));
                        }
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Construit le nom du fichier de rejet
        /// </summary>
        /// <param name="nomFichierAModifier">Le nom du fichier ECR ou WWZ à modifier</param>
        /// <returns>Le nom du fichier de rejet</returns>
        public static string ConstruireNomFichierRejet(string nomFichierAModifier)
        {
            var fichierInfo = new FileInfo(Path.GetFileName(nomFichierAModifier));
            return string.Format(
                CultureInfo.CurrentUICulture,
                nomFichierAModifier.Contains(CstEchangePrest.AjoutRejet) ? CstEchangePrest.NomFichierRejetClientExistant : CstEchangePrest.NomFichierRejetClient,
                Path.GetFileNameWithoutExtension(nomFichierAModifier).Trim(),
                string.Equals(fichierInfo.Extension, CstEchangePrest.extensionWWZ, StringComparison.CurrentCultureIgnoreCase) ? CstEchangePrest.extensionECR : fichierInfo.Extension);
        }

        /// <summary>
        /// Construit le nom du fichier de rejet d'un échange de documents numérisés
        /// </summary>
        /// <param name="nomFichierAModifier">Le nom du fichier ECR ou WWZ à modifier</param>
        /// <returns>Le nom du fichier de rejet</returns>
        public static string ContruireNomFichierRejetDemat(string nomFichierAModifier)
        {
            return string.Format(
                CultureInfo.CurrentUICulture,
                nomFichierAModifier.Contains(CstEchangePrest.AjoutRejet) ? CstEchangePrest.NomFichierRejetClientExistant : CstEchangePrest.NomFichierRejetClientDemat,
                Path.GetFileNameWithoutExtension(nomFichierAModifier).Trim(),
                CstEchangePrest.extensionECR);
        }

        /// <summary>
        /// Envoie le fichier de rejet dans le répertoire TPS
        /// </summary>
        /// <param name="cheminFichierRejetSource">Le chemin du fichier de rejet de travail</param>
        /// <param name="repertoireTPS">Le chemin du répertoire TPS</param>
        /// <param name="fichierECR">Le fichier à rejeter</param>
        /// <returns>Le résultat de l'envoi</returns>
        public static BusinessResult EnvoyerFichierRejetDansRepertoireTPS(string cheminFichierRejetSource, string repertoireTPS, string fichierECR)
        {
            BusinessResult resultat = new BusinessResult();
            try
            {
                string nomFichierRejet = EchangesRules.ConstruireNomFichierRejet(new FileInfo(Path.GetFileName(fichierECR)).Name);
                File.Move(cheminFichierRejetSource, Path.Combine(Path.GetDirectoryName(cheminFichierRejetSource), nomFichierRejet));
                BusinessResult result = CopierFichierDansRepertoireDestination(Path.Combine(Path.GetDirectoryName(cheminFichierRejetSource), nomFichierRejet), repertoireTPS);
                resultat.Merge(result);
                if (resultat.IsSuccess)
                {
                    resultat.Merge(FichierHelper.DeleteFile(cheminFichierRejetSource));
                }
            }
            catch (IOException exception)
            {
                resultat.AddError(COBusinessErrorKinds.ErreurInattendue, exception.Message);
            }

            return resultat;
        }

        /// <summary>
        /// Construit le fichier de rejet pour les documents numérisés et l'envoie dans le repertoire TPS
        /// </summary>
        /// <param name="cheminFichierRejetSource">Le chemin du fichier de rejet de travail</param>
        /// <param name="fichierECR">Le fichier à rejeter</param>
        /// <param name="repertoireZip">Le répertoire du zip</param>
        /// <param name="repertoireDestination">Le chemin du répertoire TPS</param>
        /// <returns>Le résultat de la construction et de l'envoi du fichier de rejet</returns>
        public static BusinessResult<string> ConstruireFichierRejetDemat(string cheminFichierRejetSource, string fichierECR, string repertoireZip, string repertoireDestination)
        {
            BusinessResult<string> resultat = new BusinessResult<string>();
            try
            {
                string nomFichierRejet = EchangesRules.ContruireNomFichierRejetDemat(new FileInfo(Path.GetFileName(fichierECR)).Name);

                var repertoireAZipper = new DirectoryInfo(repertoireZip);
                if (!repertoireAZipper.Exists)
                {
                    repertoireAZipper.Create();
                }

                var cheminFichierRejet = Path.Combine(repertoireZip, nomFichierRejet);
                resultat.Merge(FichierHelper.MoveFile(cheminFichierRejetSource, cheminFichierRejet));

                // On compresse le fichier rejetECR dans le meme répertoire temporaire que le rejet lie-
                // à la gestion commerciale.
                var cheminRejetZip = Path.Combine(Path.GetDirectoryName(cheminFichierRejetSource), Path.GetFileNameWithoutExtension(cheminFichierRejet)) + Path.GetExtension(fichierECR);

                // créer une archive zip et ajoute le fichier généré de schéma 3
                using (ZipFile zip = new ZipFile())
                {
                    zip.AddDirectory(repertoireZip);
                    zip.Save(cheminRejetZip);
                }

                resultat.MergeAll(CopierFichierDansRepertoireDestination(cheminRejetZip, repertoireDestination));
            }
            catch (IOException exception)
            {
                resultat.AddError(COBusinessErrorKinds.ErreurInattendue, exception.Message);
            }

            return resultat;
        }

        /// <summary>
        /// Copie le fichier de rejet dans le répertoire TPS du dossier courant dans le cas d'un échange de fichier ECR, DAT, AFB, MV2, MV2B, GA1 ou CSV.
        /// </summary>
        /// <param name="cheminFichier">Le chemin du fichier de rejet</param>
        /// <param name="cheminRepertoireDestination">Le chemin du répertoire TPS</param>
        /// <returns>Une barre de dialogue. Si on a réussi à copier le fichier de rejet, la barre est vide.</returns>
        public static BusinessResult<string> CopierFichierDansRepertoireDestination(string cheminFichier, string cheminRepertoireDestination)
        {
            BusinessResult<string> resultat = new BusinessResult<string>();
            resultat.Merge(CreerRepertoireDestination(cheminRepertoireDestination));

            if (resultat.IsSuccess)
            {
                string cheminFichierDestination = ConstruireCheminFichierDestination(cheminFichier, cheminRepertoireDestination);
                resultat.Value = cheminFichierDestination;
                resultat.Merge(FichierHelper.CopyFile(cheminFichier, cheminFichierDestination));
            }

            return resultat;
        }

        private static string ConstruireCheminFichierDestination(string cheminFichier, string cheminRepertoireTPS)
        {
            var cheminFichierDestination = SecurePath.SecureCombine(cheminRepertoireTPS, Path.GetFileName(cheminFichier));
            if (File.Exists(cheminFichierDestination))
            {
                // On ajoute à la fin du fichier le timestamp en ms (on ne peut pas avoir de doublons à la milliseconde près)
                cheminFichierDestination = FichierHelper.RemoveAndAddSuffixNowToMillisecondsToFileName(cheminFichierDestination);
            }

            return cheminFichierDestination;
        }

        /// <summary>
        /// Copie le flux dans un fichier du répertoire TPS du dossier courant dans le cas d'un échange de tickets de caisse.
        /// </summary>
        /// <param name="flux">Le flux à copier</param>
        /// <param name="nomFichier">Le nom du fichier à créer</param>
        /// <param name="cheminRepertoireTPS">Le chemin du répertoire TPS</param>
        /// <returns>Une barre de dialogue. Si on a réussi à copier le fichier, la barre est vide.</returns>
        public static BusinessResult CopierFluxDansRepertoireTPS(Stream flux, string nomFichier, string cheminRepertoireTPS)
        {
            BusinessResult resultat = CreerRepertoireDestination(cheminRepertoireTPS);
            if (resultat.IsSuccess)
            {
                var cheminFichierDestination = ConstruireCheminFichierDestination(nomFichier, cheminRepertoireTPS);
                using (StreamReader reader = new StreamReader(flux, System.Text.Encoding.Default))
                {
                    var lignes = reader.Lignes().ToArray();
                    File.AppendAllLines(cheminFichierDestination, lignes, System.Text.Encoding.Default);
                }
            }

            return resultat;
        }

        private static BusinessResult CreerRepertoireDestination(string cheminRepertoireDestination)
        {
                cheminRepertoireDestination = SecurePath.CheckPath(Path.GetFullPath(cheminRepertoireDestination));
            // Création du répertoire s'il existe pas encore
            BusinessResult resultat = new BusinessResult();

            var repertoireAvecLeFichier = new DirectoryInfo(cheminRepertoireDestination);
            if (!repertoireAvecLeFichier.Exists)
            {
                try
                {
                    repertoireAvecLeFichier.Create();
                }
                catch (IOException exception)
                {
                    resultat.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.Echanges.PublicationFichier.EchecCreationRepertoireTPS", cheminRepertoireDestination, exception.Message);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Obtient l'id de la ressource à utiliser lorsque la destination de synchro de l'entreprise est manquante
        /// </summary>
        /// <param name="modeFonctionnementApplication">Mode de fonctionnement application</param>
        /// <returns>L'id resource de l'erreur</returns>
        public static string ObtientResourceIdSynchroWebDonneeManque(ModeFonctionnementApplication modeFonctionnementApplication)
        {
            if (modeFonctionnementApplication == ModeFonctionnementApplication.CompteApplicatifBasCommun)
            {
                return "ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.DestinationSynchroDonneeManquanteIndiv";
            }

            return "ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.DestinationSynchroDonneeManquante";
        }

        /// <summary>
        /// Est on entreprise facturante GC atteste de l entreprise ?
        /// </summary>
        /// <param name="dossierId">dossier id</param>
        /// <param name="fournisseur">fournisseur de données GC</param>
        /// <returns>Résultat booleen</returns>
        public static BusinessResult<bool> EstEntrepriseFacturanteGC(IFournisseurDonneesEchanges fournisseur, Guid dossierId)
        {
            var resultat = new BusinessResult<bool>();
            resultat.Value = false;

            BusinessResult<Dossier> dossierRes = fournisseur.DonnerDossier(dossierId);
            resultat.Merge(dossierRes);
            if (resultat.IsSuccess && dossierRes.Value != null && dossierRes.Value.EstEntreprise && dossierRes.Value.DossierEntreprise != null && DossierRules.EstDossierGC(dossierRes.Value))
            {
                resultat.Value = true;
            }

            return resultat;
        }
    }
}

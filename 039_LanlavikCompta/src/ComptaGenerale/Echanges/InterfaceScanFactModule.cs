/*
 * Saving the form's item runs an export chain that prepares two files for the external ScanFact
 * program and then starts it. The constructor subscribes Manager_SaveExecuted to the manager's
 * SaveExecuted event. The handler stores the four export flags on the server and builds the
 * parameter file by copying a template and replacing lines at fixed positions with dossier,
 * journal, exercise, account-range, RIB and GED data. Next it generates the entry file through
 * EchangeCOFTWManager in a scratch directory and places it in the temporary directory. Each file
 * step runs only if the results so far pass CheckBusinessResult, and the program is started last.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.IO;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Common.GED;
using Lanlavik.Compta.ComptaGenerale.Echanges.InterfaceScanFact;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Interop;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.UIRules;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Repertoires;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Data;
using Lanlavik.Windows.Data;

using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.General.Parametres.Tiers;

using Lanlavik.Compta.Common.Echanges;


namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    /// <summary>
    /// Module d'interface pour Scan'Fact
    /// </summary>
    /// <remarks></remarks>
    public class InterfaceScanFactModule : UIItemModule<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.InterfaceScanFactUI, InterfaceScanFactUIView>
    {
        #region Constantes 
        /// <summary>
        /// The template name is looked up under ProgramPath/Gen, while the parameter and entry
        /// names are joined to the temporary directory given by CheminRepertoireTemp.
        /// </summary>
        private const string NomFichierParametrageModele = "coScanDP";
        private const string NomFichierParametrage = "ScanDP";
        private const string NomFichierEcriture = "ScanDC";
        private const string NomRepertoireGen = "Gen";
        #endregion

        #region Attributs privés
        /// <summary>
        /// A new Guid is set here on every GenereFichierEcriture run and is passed to
        /// EchangeCOFTWManager so that the run's report is grouped under it.
        /// </summary>
        private Guid _idTraitement;
        #endregion

        #region Propriétés privées

        /// <summary>
        /// Chemin du fichier modèle de paramétrage
        /// </summary>
        /// <remarks></remarks>
        private static FileInfo FichierModele
        {
            // A new FileInfo is built on every read, so Exists reflects the disk at the moment of
            // the call rather than a cached state.
            get
            {
                return new FileInfo(Path.Combine(ApplicationHelper.ProgramPath, NomRepertoireGen, NomFichierParametrageModele));
            }
        }

        /// <summary>
        /// Chemin du fichier de paramétrage
        /// </summary>
        /// <remarks></remarks>
        private static FileInfo FichierParametrage
        {
            // Every read goes through CheminRepertoireTemp, so each access opens and disposes an
            // interop service to resolve the directory.
            get
            {
                return new FileInfo(Path.Combine(CheminRepertoireTemp.FullName, NomFichierParametrage));
            }
        }

        /// <summary>
        /// Chemin du fichier Ecriture
        /// </summary>
        /// <remarks></remarks>
        private static FileInfo FichierEcriture
        {
            // The entry file sits in the same temporary directory as the parameter file, and
            // LancerLogicielScanFact checks that it exists before starting the program.
            get
            {
                return new FileInfo(Path.Combine(CheminRepertoireTemp.FullName, NomFichierEcriture));
            }
        }

        /// <summary>
        /// Chemin du répertoire 
        /// </summary>
        /// <remarks></remarks>
        private static DirectoryInfo CheminRepertoireTemp
        {
            get
            {
                // The service is disposed as soon as the path string is read; the returned
                // DirectoryInfo keeps only that path.
                using (RepertoireInteropService repertoire = new RepertoireInteropService())
                {
                    return new DirectoryInfo(repertoire.DonnerRepertoireBellatroCowt());
                }
            }
        }
        #endregion
        #region Constructeur

        /// <summary>
        /// Cosntructeur du module
        /// </summary>
        public InterfaceScanFactModule()
            : base()
        {
            this.Manager.Add();
            // The whole export chain depends on this subscription, because Manager_SaveExecuted
            // runs each time the manager raises SaveExecuted.
            this.Manager.SaveExecuted += new EventHandler<ExecutedEventArgs>(this.Manager_SaveExecuted);
        }

        #endregion

        #region Méthodes privées

        /// <summary>
        /// Génération du fichier d'écriture depuis l'interface COFTW
        /// </summary>
        /// <returns>Résultat métier</returns>
        private BusinessResult GenereFichierEcriture()
        {
            // Errors accumulate in this result, and the caller's CheckBusinessResult decides
            // whether to go on and start ScanFact.
            BusinessResult resultGlobal = new BusinessResult();

            // Any stale entry file is removed first. An IOException marks the result as failed,
            // which skips generation, while other exception types are not caught here.
            if (FichierEcriture.Exists)
            {
                try
                {
                    FichierEcriture.Delete();
                }
                catch (IOException ex)
                {
                    //Message d'erreur : Suppression impossible
                    resultGlobal.AddError(0, "ComptaGenerale.Echanges.InterfaceScanFactForm.SuppressionFichierImpossible");
                    Trace.WriteLine(ex);
                }
            }
            if (resultGlobal.IsSuccess)
            {
                // Création répertoire temp
                DirectoryInfo cheminSauvegardeTmp = EchangePrestUIRulesBase.CreerRepertoireTravailBrique(Guid.NewGuid());
                //pour les rapports
                _idTraitement = Guid.NewGuid();
                // InitialiserDefinition always returns a non-null Value. Its merged errors still
                // stop generation through resultDef.IsSuccess.
                var resultDef = InitialiserDefinition();
                resultGlobal.Merge(resultDef);
                if (resultDef.IsSuccess && resultDef.Value != null)
                {
                    // The report must be initialised before generation, and closed and displayed
                    // after the file is placed. These last two calls run even when placement
                    // fails, so the user still sees the report.
                    using (EchangeCOFTWManager echange = new EchangeCOFTWManager(_idTraitement, TypeAppelantEchange.Sender))
                    {
                        // Initialisation du rapport
                        echange.InitialiserRapportTraitement();

                        echange.GenererFichierCOFTW(cheminSauvegardeTmp, resultDef.Value);
                        // The generated file, named by CstEchangePrest.FichierCOFTW in the scratch
                        // directory, is placed at FichierEcriture, which is the path
                        // LancerLogicielScanFact later checks.
                        BusinessResult resultEnvoi = Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.UIRules.EnvoiEchangePrestUIRules.PlacerFichierDansRepertoireUtilisateur(CstEchangePrest.FichierCOFTW, cheminSauvegardeTmp, FichierEcriture);
                        resultGlobal.Merge(resultEnvoi);
                        // Cloture du transfert, cette méthode sauvegarde le fichier de trace et indique la position du log dans le rapport
                        resultGlobal.Merge(echange.ClotureRapport());
                        resultGlobal.Merge(echange.AfficherRapport(TypeRapportAffiche.Formulaire));
                    }
                }
            }
            return resultGlobal;
        }

        /// <summary>
        /// Générer le fichier de paramétrage
        /// </summary>
        /// <returns>Résultat métier</returns>
        private BusinessResult GenererFichierParametrage()
        {
            // Each lookup below merges into this result, so the final write happens only when
            // every lookup succeeded and the journal, exercise and company were found.
            BusinessResult resultGlobal = new BusinessResult();

            if (FichierModele != null && FichierModele.Exists)
            {
                //Récupération de l'entreprise courante
                BusinessResult<DPEntreprise> resuDPEntreprise = this.InstanceFor<DPEntrepriseDataProvider>(DPEntrepriseDataProvider.Description).ChargerDPEntreprise(EntreeComptaUIContext.DefaultContext.DossierId);
                resultGlobal.Merge(resuDPEntreprise);

                //Récupération du journal courant
                BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Journal> resJournal = this.InstanceFor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.JournalDataProvider>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.JournalDataProvider.Description).ChargerJournal(EntreeComptaUIContext.DefaultContext.DossierId, CurrentEntity.ExerciceId, CurrentEntity.JournalId);
                resultGlobal.Merge(resJournal);

                string cptContrepartie = string.Empty;
                string numeroRIB = string.Empty;

                // The offset account and RIB are loaded only when everything so far succeeded and
                // the journal has an offset account id. Otherwise both stay empty strings in the
                // parameter file.
                if (resultGlobal.IsSuccess && resJournal.Value != null && resJournal.Value.CptContrepartieId.IsNullOrEmpty() == false)
                {
                    BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> resultCompteContrepartie = this.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerCompteParId(EntreeComptaUIContext.DefaultContext.DossierId, CurrentEntity.ExerciceId, resJournal.Value.CptContrepartieId.Value);

                    resultGlobal.Merge(resultCompteContrepartie);

                    if (resultGlobal.IsSuccess && resultCompteContrepartie.Value != null && resultCompteContrepartie.Value.CompteInfosBase != null)
                    {
                        cptContrepartie = resultCompteContrepartie.Value.CompteInfosBase.Compte;
                        // The RIB comes from the bank account linked to the offset account.
                        // DonnerNumeroRIB leaves its Value null when no match is found.
                        BusinessResult<string> resCtart = this.DonnerNumeroRIB(resultCompteContrepartie.Value);
                        resultGlobal.Merge(resCtart);
                        numeroRIB = resCtart.Value;
                    }
                }

                //Intervalle clients
                BusinessResult<IntervalleDetail> resultIntervClients = this.DonnerIntervalle(IntervalleRules.CodeInterv_16_ComptesClients);
                resultGlobal.Merge(resultIntervClients);

                //Intervalle fournisseurs
                BusinessResult<IntervalleDetail> resultIntervFournisseurs = this.DonnerIntervalle(IntervalleRules.CodeInterv_15_ComptesFournisseurs);
                resultGlobal.Merge(resultIntervFournisseurs);

                BusinessResult<Exercice> resExercice = this.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(EntreeComptaUIContext.DefaultContext.DossierId, CurrentEntity.ExerciceId);
                resultGlobal.Merge(resExercice);

                //Nom Fichier ECR
                BusinessResult<string> resNomFichierECR = DonnerNomFichierECR();
                resultGlobal.Merge(resNomFichierECR);

                BusinessResult<string> resCheminGed = this.DonnerCheminGED();
                resultGlobal.Merge(resCheminGed);

                if (resultGlobal.IsSuccess && resJournal.Value != null && resExercice.Value != null && resuDPEntreprise.Value != null)
                {
                    resultGlobal.Merge(this.EcritureFichierParametrage(resuDPEntreprise.Value, resJournal.Value, cptContrepartie, numeroRIB, resultIntervClients.Value, resultIntervFournisseurs.Value, resExercice.Value, resCheminGed.Value, resNomFichierECR.Value));
                }
            }
            else
            {
                //Ajout du message d'erreur : Le paramètre du fichier est inexistant. 
                resultGlobal.AddError((int)BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Echanges.InterfaceScanFactForm.FichierModeleInexistant", new object[] { FichierModele.FullName, FichierParametrage.FullName });
            }
            return resultGlobal;
        }

        /// <summary>
        /// Ecriture du fichier de paramétrage
        /// </summary>
        /// <param name="entreprise"></param>
        /// <param name="journal"></param>
        /// <param name="exercice"></param>
        /// <returns></returns>
        private BusinessResult EcritureFichierParametrage(DPEntreprise entreprise, Journal journal, string cptContrepartie, string numeroRIB, IntervalleDetail intevalleClient, IntervalleDetail intevalleFournisseur, Exercice exercice, string cheminGed, string nomFichierECR)
        {
            // ReadLines streams the template lazily. The counter i is the zero-based line index,
            // so case 2 is the third template line.
            IEnumerable<string> lignes = File.ReadLines(FichierModele.FullName);

            BusinessResult resultGlobal = new BusinessResult();
            int i = 0;
            List<string> listeLignes = new List<string>();

            foreach (string ligne in lignes)
            {
                // Only the listed indices are replaced and every other line is copied unchanged,
                // so the output has exactly as many lines as the template. A template with fewer
                // than 30 lines drops the trailing substitutions instead of adding them.
                switch (i)
                {
                    case 2:

                        listeLignes.Add(EntreeComptaUIContext.DefaultContext.CodeDossier);
                        break;
                    case 3:
                        listeLignes.Add(entreprise.LibelleDossier);
                        break;
                    case 4:
                        listeLignes.Add(journal.Code);
                        break;
                    case 5:
                        // DonnerTypeJournal yields an empty line here for journal types other than
                        // purchase, sale and bank.
                        listeLignes.Add(DonnerTypeJournal(journal.TypeJournal));
                        break;
                    case 6:
                        // Dates use a fixed dd/MM/yyyy pattern with the invariant culture, so the
                        // 5th of March gives 05/03/ followed by the four-digit year, whatever the
                        // user's locale.
                        listeLignes.Add(exercice.DtDeb.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture));
                        break;
                    case 7:
                        listeLignes.Add(exercice.DtFin.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture));
                        break;
                    case 11:
                        listeLignes.Add(Path.Combine(ApplicationHelper.CheminRepertoireMaj, nomFichierECR));
                        break;
                    case 17:
                        // This position always receives the literal "2", whatever the template
                        // holds there.
                        listeLignes.Add("2");
                        break;
                    case 18:
                        listeLignes.Add(cptContrepartie);
                        break;
                    case 19:
                        // The account-number length is written in invariant digits; a length of 10
                        // gives the line "10".
                        listeLignes.Add(this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        break;
                    case 21:
                        listeLignes.Add(intevalleClient.CompteDebut);
                        break;
                    case 22:
                        listeLignes.Add(intevalleClient.CompteFin);
                        break;
                    case 23:
                        listeLignes.Add(intevalleFournisseur.CompteDebut);
                        break;
                    case 24:
                        listeLignes.Add(intevalleFournisseur.CompteFin);
                        break;
                    case 25:
                        listeLignes.Add(numeroRIB);
                        break;
                    case 29:
                        listeLignes.Add(cheminGed);
                        break;

                    default:
                        listeLignes.Add(ligne);
                        break;
                }
                i = i + 1;
            }

            // The old file must be deleted first because AppendAllLines adds to an existing file;
            // without this step the new lines would follow the previous content.
            if (FichierParametrage.Exists)
            {
                try
                {
                    FichierParametrage.Delete();
                }
                catch (IOException ex)
                {
                    //Message d'erreur : Suppression impossible
                    resultGlobal.AddError(0, "ComptaGenerale.Echanges.InterfaceScanFactForm.SuppressionFichierImpossible");
                    Trace.WriteLine(ex);
                }
            }
            File.AppendAllLines(FichierParametrage.FullName, listeLignes);

            return resultGlobal;
        }

        /// <summary>
        /// Enregistre les paramètres sur le serveur
        /// </summary>
        private void EnregistrerParametrage()
        {
            using (CommonInteropServiceSender sender = new CommonInteropServiceSender())
            {
                // The four export flags are copied from CurrentEntity and sent to the server. The
                // handler calls this before any file is generated, and no result is returned to
                // check.
                ParamScanFactInterop parametres = new ParamScanFactInterop();
                parametres.ExporterAnalytique = CurrentEntity.ExporterAnalytique;
                parametres.ExporterAutresDonneesCPT = CurrentEntity.ExporterAutresDonneesCPT;
                parametres.ExporterEcritures = CurrentEntity.ExporterEcriture;
                parametres.ExporterCompteTVAJournaux = CurrentEntity.ExporterCompteTVAJournaux;

                sender.EnregistrerParametreScanFact(parametres);
            }
        }

        /// <summary>
        /// Lancer le logiciel Scan Fact 
        /// </summary>
        private static void LancerLogicielScanFact()
        {
            // ScanFact is started only when the entry file exists, which is true after
            // GenereFichierEcriture has placed it.
            if (FichierEcriture.Exists)
            {
                string localiationScanFact;

                using (CommonInteropServiceSender sender = new CommonInteropServiceSender())
                {
                    localiationScanFact = sender.DonnerLocalisationScanFact();
                }
                // A null or empty location from the server means nothing is started and no error
                // is reported.
                if (localiationScanFact.IsNullOrEmpty() == false)
                {
                    // A FileInfo is used here only to take the executable's folder for
                    // WorkingDirectory.
                    FileInfo dir = new FileInfo(localiationScanFact);
                    // The working directory is the folder of the executable, and the parameter
                    // file is passed as a single "scandp=" argument; the path is quoted so that
                    // spaces do not split it.
                    var startInfo = new ProcessStartInfo { FileName = localiationScanFact, WorkingDirectory = dir.DirectoryName, Arguments = "scandp=\"" + FichierParametrage.ToString() + "\"" };
                    // Process.Start returns without waiting, so the handler ends while the
                    // external program runs on its own.
                    System.Diagnostics.Process.Start(startInfo);
                }
            }
        }

        /// <summary>
        /// A definition for a ScanFact-bound COFTW export is built from the current dossier context
        /// and CurrentItem. Value is created up front and never null, even when the loads below
        /// fail.
        /// </summary>
        public BusinessResult<DefinitionFormatCOFTWEchangePrest> InitialiserDefinition()
        {
            BusinessResult<DefinitionFormatCOFTWEchangePrest> def = new BusinessResult<DefinitionFormatCOFTWEchangePrest>();
            def.Value = new DefinitionFormatCOFTWEchangePrest();
           

            //Ajout domaines dans la définition
            def.Value.DomaineId = EntreeComptaUIContext.DefaultContext.IdDomaine;
            def.Value.DossierId = EntreeComptaUIContext.DefaultContext.DossierId;
            def.Value.EntrepriseId = EntreeComptaUIContext.DefaultContext.IdEntreprise;
            def.Value.EstVersionPrestataire = EchangeManagerBase.EstVersionPrestataire;
            def.Value.TailleNumeroCompte = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte;
            def.Value.TailleRadicalTiers = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleRadicalTiers;
            def.Value.EstDossierGC = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierRules.EstDossierGC(this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant);
            def.Value.EstDossierEtalon = EchangePrestUIRulesBase.EstDossierEtalon(this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant);
            def.Value.CodeDeviseCourante = EntreeComptaUIContext.DefaultContext.DeviseParDefautId;
            def.Value.CodeDossier = EntreeComptaUIContext.DefaultContext.CodeDossier;
            def.Value.CodeUtilisateurCourant = EntreeComptaUIContext.DefaultContext.CodeCollaborateur;
            def.Value.TypeEncodage = TypeCaracteres.ANSI;
            def.Value.Destinataire = TypeDestinataireEchange.ScanFact;
            //Libellé du dossier
            BusinessResult<DPEntreprise> resEntreprise = this.InstanceFor<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DPEntrepriseDataProvider>(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DPEntrepriseDataProvider.Description).ChargerDPEntreprise(EntreeComptaUIContext.DefaultContext.DossierId);
            // A failed company load is merged into the result, which GenereFichierEcriture then
            // treats as failure. On success only LibelleDossier is copied.
            def.Merge(resEntreprise);
            if (resEntreprise.IsSuccess && resEntreprise.Value != null)
            {
                def.Value.LibelleDossier = resEntreprise.Value.LibelleDossier;
            }

            def.Value.EstSuppressionEcrituresDestinataireExercice1Cochee = false;

            #region Boutons options
            // Every option button is locked and all entry types are transferred, so the user's
            // only choices are the four export flags read below.
            def.Value.EstParametrageAnalytiqueModifiable = false;
            def.Value.EstComptesModifiable = false;
            def.Value.EstEclaterProrataModifiable = false;
            def.Value.EstJournauxModifiable = false;
            def.Value.EstTvaModifiable = false;
            def.Value.EstTransfertANouveauxDemandee = false;
            def.Value.TypeEcrituresATransferer = TypeEcrituresATransferer.Toutes;
            #endregion

            #region Exercice pour transfert
            def.Value.EstCommentaireCoche = false;
            def.Value.EstLettrageSelectionne = false;
            def.Value.EstPointageSelectionne = false;
            def.Value.Exercice1Id = CurrentItem.ExerciceId;
            // Each nullable flag counts as selected only when it has a value and that value is
            // true. A null ExporterAnalytique therefore gives false.
            def.Value.EstParametrageAnalytiqueSelectionnePourEnvoi = CurrentItem.ExporterAnalytique.HasValue && CurrentItem.ExporterAnalytique.Value;
            def.Value.EstComptesTvaJournauxSelectionne = CurrentItem.ExporterCompteTVAJournaux.HasValue && CurrentItem.ExporterCompteTVAJournaux.Value;
            def.Value.EstAutresDonneesCptSelectionne = CurrentItem.ExporterAutresDonneesCPT.HasValue && CurrentItem.ExporterAutresDonneesCPT.Value;
            def.Value.EstEcrituresSelectionne = CurrentItem.ExporterEcriture.HasValue && CurrentItem.ExporterEcriture.Value;
            // The export covers a single journal, the one chosen on the item.
            def.Value.ListeJournalId = new List<Guid>() { CurrentItem.JournalId };
            #endregion

            // The exercise bounds come from the loaded exercise and stay unset if loading fails;
            // that failure is merged into def.
            BusinessResult<Exercice> resExercice = this.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(def.Value.DossierId, CurrentItem.ExerciceId);
            def.Merge(resExercice);
            if (resExercice.IsSuccess && resExercice.Value != null)
            {
                def.Value.DateDebutExercice1 = resExercice.Value.DtDeb;
                def.Value.DateFinExercice1 = resExercice.Value.DtFin;
            }

            return def;
        }

        /// <summary>
        /// Obtenir le chemin de la GED
        /// </summary>
        /// <returns></returns>
        private BusinessResult<string> DonnerCheminGED()
        {
            BusinessResult<string> resultGlobal = new BusinessResult<string>();
            // The GED location is looked up for the current exercise. Value stays null on failure
            // or when no location is returned, and the merged error then prevents the parameter
            // file from being written.
            BusinessResult<InfosEmplacementDocumentsGed> result = GEDHelper.ObtenirEmplacementDocumentsGed(this.CurrentEntity.ExerciceId);
            resultGlobal.Merge(result);
            if (resultGlobal.IsSuccess && result.Value != null)
            {
                resultGlobal.Value = result.Value.CheminEmplacementComptaGenerale;
            }
            return resultGlobal;
        }

        /// <summary>
        /// Donner Intervalle
        /// </summary>
        /// <param name="intervalle"></param>
        /// <returns></returns>
        private BusinessResult<IntervalleDetail> DonnerIntervalle(short intervalle)
        {
            // The defaults are set before the lookup. Any code other than the client-range code
            // receives the supplier defaults.
            BusinessResult<IntervalleDetail> resultGlobal = new BusinessResult<IntervalleDetail>();
            resultGlobal.Value = new IntervalleDetail();

            if (intervalle == IntervalleRules.CodeInterv_16_ComptesClients)
            {
                resultGlobal.Value.CompteDebut = "4110000000";
                resultGlobal.Value.CompteFin = "411ZZZZZZZ";
            }
            else
            {
                resultGlobal.Value.CompteDebut = "4010000000";
                resultGlobal.Value.CompteFin = "401ZZZZZZZ";
            }
            BusinessResult<IntervalleCompte> intervalleResult = this.InstanceFor<IntervallesDataProvider>(IntervallesDataProvider.Description).CodeVersIntervalle(EntreeComptaUIContext.DefaultContext.DossierId, intervalle);
            resultGlobal.Merge(intervalleResult);

            // Only the first range of the dossier's interval replaces the defaults. The check uses
            // Value rather than IsSuccess, so a returned value is used even when errors were
            // merged.
            if (intervalleResult.Value != null && intervalleResult.Value.ListeIntervalle != null && intervalleResult.Value.ListeIntervalle.HasElement())
            {
                resultGlobal.Value.CompteDebut = intervalleResult.Value.ListeIntervalle[0].CompteDebut;
                resultGlobal.Value.CompteFin = intervalleResult.Value.ListeIntervalle[0].CompteFin;
            }

            return resultGlobal;
        }

        /// <summary>
        /// Obtenir le numero de RIB concatene sous la forme: Code du banque + code guichet + numeroCompte + clerib
        /// </summary>
        private BusinessResult<string> DonnerNumeroRIB(Compte compte)
        {
            // Value stays null unless the account has complementary info, a linked bank-account id
            // and a matching bank account.
            BusinessResult<string> ribResult = new BusinessResult<string>();
            // Compte bancaire
            if (compte.CompteInfosCompl != null)
            {
                if (compte.CompteInfosCompl.CompteBancaireId.HasValue)
                {
                    CompteBancaireFiltreQuery filterCptBancaire = new CompteBancaireFiltreQuery();
                    // The dossier id is used as the tiers filter, so the bank accounts searched
                    // are those of the dossier, and the account's linked id picks one of them.
                    filterCptBancaire.TiersId = EntreeComptaUIContext.DefaultContext.DossierId;
                    BusinessResult<IEnumerable<CompteBancaire>> result = this.InstanceFor<CompteBancaireQueryDataProvider>(CompteBancaireQueryDataProvider.Description).GetEntities(filterCptBancaire);

                    ribResult.Merge(result);

                    if (result.IsSuccess && result.Value != null && result.Value.HasElement())
                    {
                        CompteBancaire compteBancaire = result.Value.FirstOrDefault(cptB => cptB.Id.IsEqual(compte.CompteInfosCompl.CompteBancaireId.Value));

                        if (compteBancaire != null)
                        {
                            // The four parts are concatenated with no separator in this order, so
                            // the parts "A", "B", "C" and "D" give "ABCD".
                            ribResult.Value = compteBancaire.CodeBanque + compteBancaire.CodeGuichet + compteBancaire.NumeroCompte + compteBancaire.CleRib;
                        }
                    }
                }
            }
            return ribResult;
        }

        /// <summary>
        /// Donner le nom du fichier d'import du logiciel
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public BusinessResult<string> DonnerNomFichierECR()
        {
            // The journal, exercise and company are loaded again here, separately from
            // GenererFichierParametrage, and the name is built only when all three loads
            // succeeded.
            BusinessResult<string> resultGlobal = new BusinessResult<string>();
            BusinessResult<Journal> resJournal = this.InstanceFor<JournalDataProvider>(JournalDataProvider.Description).ChargerJournal(EntreeComptaUIContext.DefaultContext.DossierId, CurrentEntity.ExerciceId, CurrentEntity.JournalId);
            resultGlobal.Merge(resJournal);

            BusinessResult<Exercice> resultExercice = this.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(EntreeComptaUIContext.DefaultContext.DossierId, CurrentEntity.ExerciceId);
            resultGlobal.Merge(resultExercice);

            BusinessResult<DPEntreprise> result = this.InstanceFor<DPEntrepriseDataProvider>(DPEntrepriseDataProvider.Description).ChargerDPEntreprise(EntreeComptaUIContext.DefaultContext.DossierId);
            resultGlobal.Merge(result);

            if (resultGlobal.IsSuccess)
            {
                // For example, a dossier code D01 with an empty label, journal code AC and an
                // exercise ending in month 06 gives D01-Scanfact-AC-06 followed by the four-digit
                // year and the ECR extension.
                string resultat = EntreeComptaUIContext.DefaultContext.CodeDossier;

                if (resultGlobal.IsSuccess && result.Value != null && result.Value.LibelleDossier.IsNullOrEmpty() == false)
                {
                    // The label segment, with its leading dash, is added only when the company has
                    // a non-empty label.
                    resultat += "-" + result.Value.LibelleDossier;
                }
                resultat += "-Scanfact";
                resultat += "-" + resJournal.Value.Code;
                resultat += "-" + resultExercice.Value.DtFin.ToString("MMyyyy", System.Globalization.CultureInfo.InvariantCulture);
                resultat += CstEchangePrest.extensionECR;

                resultGlobal.Value = resultat;
            }

            return resultGlobal;
        }
        #endregion

        #region Méthodes privés statiques
        /// <summary>
        /// Convertir le type journal en type journal ScanFact
        /// </summary>
        /// <param name="typeJournal"></param>
        /// <returns></returns>
        private static string DonnerTypeJournal(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal typeJournal)
        {
            // Purchase, sale and bank journals map to two-letter codes, and any other type gives
            // an empty string.
            string resultat = string.Empty;
            switch (typeJournal)
            {
                case Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal.Achat:
                    resultat = "AC";
                    break;
                case Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal.Vente:
                    resultat = "VE";
                    break;
                case Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal.Banque:
                    resultat = "BQ";
                    break;
                default:
                    break;
            }
            return resultat;
        }
        #endregion

        #region Event handlers

        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // The steps run in a fixed order: the flags are saved unconditionally, then the
            // parameter file is built, the entry file is generated, and ScanFact is started.
            BusinessResult resultGlobal = new BusinessResult();

            this.EnregistrerParametrage();

            // Errors accumulate in one result, so a failure while building the parameter file also
            // blocks entry-file generation and the launch.
            resultGlobal.Merge(this.GenererFichierParametrage());
            if (this.CheckBusinessResult(resultGlobal))
            {
                resultGlobal.Merge(this.GenereFichierEcriture());
                // The launch needs both file steps to pass CheckBusinessResult, and
                // LancerLogicielScanFact then checks that the entry file exists.
                if (this.CheckBusinessResult(resultGlobal))
                {
                    LancerLogicielScanFact();
                }
            }
        }
        #endregion
    }
}

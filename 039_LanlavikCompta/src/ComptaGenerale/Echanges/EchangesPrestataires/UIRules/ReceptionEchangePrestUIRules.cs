namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.UIRules
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using Lanlavik.CFGIP.Common;
    using Lanlavik.Compta.Common.Echanges.Commun;
    using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
    using Lanlavik.Compta.ComptaGenerale.Common.Interop;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
    using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Constantes;
    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
    using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Echanges;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using Lanlavik.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.Data.Package;
    using Ionic.Zip;
    using Lanlavik.Progiciel.Data.Licence;
    using Lanlavik.ServiceModel;
    using Lanlavik.Windows;

    /// <summary>
    /// Classe permettant de gérer les règles métiers de l'action de réception des échanges prestataires
    /// </summary>
    public class ReceptionEchangePrestUIRules : EchangePrestUIRulesBase
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur initialisant une nouvelle instance de la classe <see cref="ReceptionEchangePrestUIRules"/>. 
        /// </summary>
        public ReceptionEchangePrestUIRules()
            : base()
        {
        }
        #endregion
        #region Méthodes publiques

        /// <summary>
        /// Initialise les VPD communes à l'échange prest formats COFTW et WWZ en réception des données de type prestataire audit
        /// </summary>
        /// <param name="echangePrestUI">Ui du formulaire</param>
        /// <param name="modulesLicence">Collection de modules</param>
        public virtual void InitialiserVPDCommunesEchangePrestReceptionUI(EchangesPrestUI echangePrestUI, ModuleCollection modulesLicence)
        {
            // récupération du répertoire d'échange dans les paramètres
            echangePrestUI.CheminFichierAImporter = ParametersEchangesPrestataires.Default.RepertoireEchangePrest;

            // si le répertoire n'est pas défini alors on prend celui par défaut dans les ressources
            if (string.IsNullOrEmpty(echangePrestUI.CheminFichierAImporter))
            {
                // The default path is read with the invariant culture, so it is the same whatever
                // language the interface uses.
                echangePrestUI.CheminFichierAImporter = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestForm.CheminDefautImport", System.Globalization.CultureInfo.InvariantCulture);
            }

            echangePrestUI.CriteresAvances = new CriteresAvancesEchangePrestUI();
            echangePrestUI.CriteresExercice = new CriteresExerciceEchangesPrestUI();
            echangePrestUI.CriteresSelectionFiltres = new CriteresSelectionFiltresEchangesPrestUI();
            // The lists are created empty rather than left null, so the code that reads them can
            // add to them or loop over them without a null check.
            echangePrestUI.CriteresSelectionFiltres.ListeIdJournauxSelectionnes = new List<Guid>();
            echangePrestUI.ModulesComplementaires = new ModulesComplementairesEchangesPrestUI();
            echangePrestUI.ModulesComplementaires.Situations = new List<Guid>();
            echangePrestUI.ModulesComplementaires.ListeDeclarationTVA = new List<Guid>();
            // Integrating added, modified and deleted entries is ticked by default. The individual
            // path copies this single setting to both years.
            echangePrestUI.EstIntegrerEcriAjoutModifSupprCoche = true;

            echangePrestUI.DossierId = EntreeComptaUIContext.DefaultContext.DossierId;
            // Loans, contracts and fixed assets default to updating all data. Header values read
            // later may narrow these choices.
            echangePrestUI.ModulesComplementaires.TypeDonneesEmpruntsSelectionne = Common.Interop.ModeMajModule.MettreAJourTous;
            echangePrestUI.ModulesComplementaires.TypeDonneesContratsSelectionne = Common.Interop.ModeMajModule.MettreAJourTous;
            echangePrestUI.ModulesComplementaires.TypeDonneesImmosSelectionne = Common.Interop.ModeMajModule.MettreAJourTous;

            // Initialiser les droits des modules
            InitialiserDroitsModules(echangePrestUI, modulesLicence);
        }

        /// <summary>
        /// Initialise les propriétés commmunes à la définition en format WWZ et à la définition en format COFTW
        /// </summary>
        /// <param name="definition">Définition de l'échange</param>
        /// <param name="contexte">Contexte applicatif</param>
        /// <param name="echangePrestUI">Ui du formulaire échange prestataire</param>
        private static void InitialiserDefinitionFormatWWZEtCOFTW(DefinitionEchangePrestBase definition, IObjectProvider contexte, EchangesPrestUI echangePrestUI)
        {
            // dossier
            definition.DossierId = EntreeComptaUIContext.DefaultContext.DossierId;

            // domaine
            definition.DomaineId = EntreeComptaUIContext.DefaultContext.IdDomaine;
            definition.EntrepriseId = EntreeComptaUIContext.DefaultContext.IdEntreprise;

            BusinessResult<Perimetre> perimetre = ServiceProviderHelper<IPerimetreService>.Instance.LirePerimetreDossier(definition.DomaineId, definition.DossierId);
            // The perimeter id is set only on success with a value, and stays at its default
            // otherwise.
            if (perimetre.IsSuccess && perimetre.Value != null)
            {
                definition.PerimetreDossierId = perimetre.Value.Id;
            }

            // Informations complémentaires à l'export
            definition.EstVersionPrestataire = EchangeManagerBase.EstVersionPrestataire;
            CompleterCheminFichierSauvegardeErreurCritique(definition, echangePrestUI);
            definition.CodeDossier = EntreeComptaUIContext.DefaultContext.CodeDossier;
            // Account length, tiers radical length and the dossier flags all come from the
            // current-dossier entry in the provider. The shown code never reads them from the
            // received file.
            definition.TailleNumeroCompte = contexte.InstanceFor(ContextDossierCourant.Description).TailleNumeroCompte;
            definition.TailleRadicalTiers = contexte.InstanceFor(ContextDossierCourant.Description).TailleRadicalTiers;
            definition.EstDossierGC = DossierRules.EstDossierGC(contexte.InstanceFor(ContextDossierCourant.Description).DossierCourant);
            definition.EstDossierEtalon = EstDossierEtalon(contexte.InstanceFor(ContextDossierCourant.Description).DossierCourant);
            definition.CodeDeviseCourante = EntreeComptaUIContext.DefaultContext.DeviseParDefautId;
            definition.EstPfdActive = echangePrestUI.EstPfdActive;
        }

        /// <summary>
        /// C.S 107710 : tentative de générer une sauvegarde SVG si un problème survient en cours d'intégration.
        /// Le risque c'est de sauvegarder un SVG bidon si l'intégration réussit.
        /// </summary>
        /// <param name="definition">Informations sur le type d'intégration de l'échange prestataire</param>
        /// <param name="echangePrestUI">Donnée utilisateur</param>
        private static void CompleterCheminFichierSauvegardeErreurCritique(DefinitionEchangePrestBase definition, EchangesPrestUI echangePrestUI)
        {
            // The backup path is set only outside FAH mode and when the import path is shorter
            // than 256 characters. In every other case it stays unset.
            if (!ApplicationHelper.EstModeFAH && echangePrestUI.CheminFichierAImporter.Length < 256)
            {
                // Récupération du répertoire Dossier
                BusinessResult<string> subDirectoryResult = ServiceProviderHelper<IDossierService>.Instance.ObtenirRepertoireDossierParId(definition.DossierId);
                if (subDirectoryResult.IsSuccess)
                {
                    // The backup file takes the import file's name with the SVG extension. For
                    // example "C:\x\envoi.wwz" gives "envoi" plus that extension, placed in the
                    // dossier folder of the manager.
                    definition.FichierSauvegardeErreurCritique =
                       System.IO.Path.Combine(EchangeManagerBase.RepertoireDossier.FullName, System.IO.Path.GetFileNameWithoutExtension(echangePrestUI.CheminFichierAImporter)
                                         + CstEchangePrest.ExtensionSVG);
                }
            }
        }

        /// <summary>
        /// Initialise les propriétés de la définition en format WWZ de base
        /// </summary>
        /// <param name="echangePrestUI">Ui du formulaire échange prestataire</param>
        /// <param name="contexte">Contexte applicatif</param>
        /// <param name="listeDeclTVA">Liste des déclarations TVA</param>
        /// <param name="listeSituation">Liste des situations</param>
        /// <returns>Définition base en format WWZ</returns>
        private static DefinitionFormatV13EchangePrest InitialiserDefinitionFormatWWZBase(EchangesPrestUI echangePrestUI, IObjectProvider contexte, List<DeclarationTVAEchangesPrest> listeDeclTVA, List<SituationEchangesPrest> listeSituation)
        {
            DefinitionFormatV13EchangePrest definition = new DefinitionFormatV13EchangePrest();
            InitialiserDefinitionFormatWWZEtCOFTW(definition, contexte, echangePrestUI);
            definition.EstEchangeWWZ = true;
            definition.TypeSelectionJournaux = echangePrestUI.CriteresSelectionFiltres.TypeSelectionJournaux;
            AlimenterPointageEtDeclarationTVA(definition, listeDeclTVA, echangePrestUI.CriteresSelectionFiltres.EstPointageSelectionne, echangePrestUI.ModulesComplementaires.EstDeclarationsTVACoche, contexte);

            // The situations list is attached only when the option is ticked, and stays untouched
            // otherwise.
            if (echangePrestUI.ModulesComplementaires.EstSituationsCoche)
            {
                definition.ListeSituationsSelectionnees = listeSituation;
            }

            definition.EstEcrituresSelectionne = echangePrestUI.CriteresSelectionFiltres.EstEcrituresSelectionne;
            definition.EstImmobilisationsSelectionne = echangePrestUI.ModulesComplementaires.EstImmobilisationsCoche;
            definition.EstEmpruntsSelectionne = echangePrestUI.ModulesComplementaires.EstEmpruntsCoche;
            definition.EstContratsSelectionne = echangePrestUI.ModulesComplementaires.EstContratsCoche;
            definition.EstStocksSelectionne = echangePrestUI.ModulesComplementaires.EstStocksCoche;
            definition.EstApprovisionnementsSelectionne = echangePrestUI.ModulesComplementaires.EstApprovisionnementsCoche;
            definition.EstDeclarationsTvaSelectionne = echangePrestUI.ModulesComplementaires.EstDeclarationsTVACoche;
            definition.EstModelesEcrituresSelectionne = echangePrestUI.ModulesComplementaires.EstModelesEcrituresCoche;
            definition.EstRelevesBancairesSelectionne = echangePrestUI.ModulesComplementaires.EstRelevesBancairesCoche;
            definition.EstDocumentsAssociesSelectionne = echangePrestUI.ModulesComplementaires.EstDocumentsAssociesCoche;
            definition.EstSituationsSelectionne = echangePrestUI.ModulesComplementaires.EstSituationsCoche;
            definition.TypeDonneesEmprunts = echangePrestUI.ModulesComplementaires.TypeDonneesEmpruntsSelectionne;
            definition.TypeDonneesContrats = echangePrestUI.ModulesComplementaires.TypeDonneesContratsSelectionne;
            definition.TypeDonneesImmos = echangePrestUI.ModulesComplementaires.TypeDonneesImmosSelectionne;
            definition.EstTiersSelectionne = echangePrestUI.CriteresSelectionFiltres.EstTiersSelectionne;

            // on force l'export des affectations analytiques des écritures
            definition.EstAffectationAnalytiqueEcritureSelectionnee = true;

            // on force l'export des paramétrages analytiques
            definition.EstParametrageAnalytiqueSelectionne = true;
            definition.EstTableauxActiviteSelectionne = false;
            CompleterReceptionDefinitionPourDonneesParametrees(definition);
            definition.EstContexteFAH = ApplicationHelper.EstModeFAH;
            return definition;
        }

        /// <summary>
        /// Complète la définition en format WWZ des informations d'exercice
        /// </summary>
        /// <param name="definition">Définition format WWZ</param>
        /// <param name="echangePrestUI">Ui du formulaire échange prestataire</param>
        public static void CompleterDefinitionFormatWWZExercice(DefinitionFormatV13EchangePrest definition, EchangesPrestUI echangePrestUI)
        {
            if (echangePrestUI.CriteresExercice.DateDebutExercice1.HasValue)
            {
                // Only the start date's presence is tested. The end date is read with .Value, so a
                // start without an end throws.
                definition.DateDebutExercice1 = echangePrestUI.CriteresExercice.DateDebutExercice1.Value;
                definition.DateFinExercice1 = echangePrestUI.CriteresExercice.DateFinExercice1.Value;
            }

            definition.Exercice1Id = echangePrestUI.CriteresExercice.Exercice1Id;

            // cas où on a bien demandé un 2ème exercice
            definition.EstExercice2Selectionne = echangePrestUI.CriteresExercice.EstExercice2Selectionne;
            if (definition.EstExercice2Selectionne)
            {
                definition.DateDebutExercice2 = echangePrestUI.CriteresExercice.DateDebutExercice2;
                definition.DateFinExercice2 = echangePrestUI.CriteresExercice.DateFinExercice2;
            }

            definition.VerrouillageMvtExo1 = echangePrestUI.CriteresExercice.EstVerrouillageMouvementsEnvoyesExercice1Coche;
            definition.VerrouillageMvtExo2 = echangePrestUI.CriteresExercice.EstVerrouillageMouvementsEnvoyesExercice2Coche;
        }

        /// <summary>
        /// Initialise la définition en format WWZ
        /// </summary>
        /// <param name="echangePrestUI">Ui du formulaire échange prestataire</param>
        /// <param name="listeJnl">Liste des journaux</param>
        /// <param name="listeDeclTVA">Liste des déclarations TVA</param>
        /// <param name="listeSituation">Liste des situations</param>
        /// <param name="contexte">Contexte de l'application</param>
        /// <returns>définition échange en format WWZ</returns>
        public virtual DefinitionFormatV13EchangePrest InitialiserDefinitionFormatWWZDepuisIndiv(EchangesPrestUI echangePrestUI, List<JournalEchangesPrest> listeJnl, List<DeclarationTVAEchangesPrest> listeDeclTVA, List<SituationEchangesPrest> listeSituation, IObjectProvider contexte)
        {
            DefinitionFormatV13EchangePrest definition = InitialiserDefinitionFormatWWZBase(echangePrestUI, contexte, listeDeclTVA, listeSituation);
            // In the individual path both years are forced on here, and forced integration for
            // both follows the single checkbox. The per-year choices that apply in the
            // service-provider path are not used.
            definition.EstRecuperationEcriANouveauExtournesExo1Coche = true;
            definition.EstRecuperationEcriANouveauExtournesExo2Coche = true;
            definition.EstForceeIntegrationEcritureExercice1Demandee = echangePrestUI.EstIntegrerEcriAjoutModifSupprCoche;
            definition.EstForceeIntegrationEcritureExercice2Demandee = echangePrestUI.EstIntegrerEcriAjoutModifSupprCoche;
            CompleterDefinitionFormatWWZExercice(definition, echangePrestUI);
            // This is set again after the year helper, and the second-year id is added even when
            // no second year is selected.
            definition.Exercice1Id = echangePrestUI.CriteresExercice.Exercice1Id;
            definition.Exercice2Id = echangePrestUI.CriteresExercice.Exercice2Id;
            definition.EstModelesEcrituresSelectionne = echangePrestUI.ModulesComplementaires.EstModelesEcrituresCoche;

            // cas "classique" : on récupère les lettrages
            definition.EstAvecLettrageSelectionne = true;
            definition.EstSuppressionEcrituresExercice1Demandee = echangePrestUI.CriteresExercice.EstSuppressionEcrituresDestinataireExercice1Cochee;
            definition.EstSuppressionEcrituresExercice2Demandee = echangePrestUI.CriteresExercice.EstSuppressionEcrituresDestinataireExercice2Cochee;

            /* C.S. 80561 */
            definition.ListeJournalIdFonctionnelRecu = new List<string>();
            // A null or empty journal list leaves an empty list, never null. Journals are recorded
            // by code, in the order received.
            if (listeJnl != null && listeJnl.HasElement())
            {
                List<string> listeCodeJnl = new List<string>();
                foreach (JournalEchangesPrest j in listeJnl)
                {
                    listeCodeJnl.Add(j.Code);
                }

                definition.ListeJournalIdFonctionnelRecu.AddRange(listeCodeJnl);
            }

            return definition;
        }

        /// <summary>
        /// Initialise la définition en format WWZ depuis le module de réception prestataire
        /// </summary>
        /// <param name="echangePrestUI">Ui du formulaire échange prestataire</param>
        /// <param name="listeJnl">Liste des journaux</param>
        /// <param name="listeDeclTVA">Liste des déclarations TVA</param>
        /// <param name="listeSituation">Liste des situations</param>
        /// <param name="contexte">Contexte d'application</param>
        /// <returns>Définition format V13</returns>
        public virtual DefinitionFormatV13EchangePrest InitialiserDefinitionFormatWWZDepuisPrest(EchangesPrestUI echangePrestUI, List<JournalEchangesPrest> listeJnl, List<DeclarationTVAEchangesPrest> listeDeclTVA, List<SituationEchangesPrest> listeSituation, IObjectProvider contexte)
        {
            DefinitionFormatV13EchangePrest definition = InitialiserDefinitionFormatWWZBase(echangePrestUI, contexte, listeDeclTVA, listeSituation);

            // on traite 2 cas : 2 exercices ou bien 1 seul exercice
            if (echangePrestUI.CriteresExercice.EstExercice1Selectionne)
            {
                // cas où on a bien demandé un 1er exercice
                CompleterDefinitionFormatWWZExercice(definition, echangePrestUI);
                definition.EstSuppressionPrealableEcritureExo1Coche = echangePrestUI.CriteresExercice.EstSuppressionPrealableEcritureExo1Coche;
                definition.EstRecuperationEcriANouveauExtournesExo1Coche = echangePrestUI.CriteresExercice.EstRecuperationEcriANouveauExtournesExo1Coche;
                definition.EstForceeIntegrationEcritureExercice1Demandee = echangePrestUI.CriteresExercice.EstIntegrerEcriAjoutModifSupprExo1Coche;
                definition.EstSuppressionEcrituresExercice1Demandee = echangePrestUI.CriteresExercice.EstSuppressionPrealableEcritureExo1Coche;

                if (echangePrestUI.CriteresExercice.EstExercice2Selectionne)
                {
                    definition.EstSuppressionPrealableEcritureExo2Coche = echangePrestUI.CriteresExercice.EstSuppressionPrealableEcritureExo2Coche;
                    definition.EstRecuperationEcriANouveauExtournesExo2Coche = echangePrestUI.CriteresExercice.EstRecuperationEcriANouveauExtournesExo2Coche;
                    definition.EstForceeIntegrationEcritureExercice2Demandee = echangePrestUI.CriteresExercice.EstIntegrerEcriAjoutModifSupprExo2Coche;
                    definition.EstSuppressionEcrituresExercice2Demandee = echangePrestUI.CriteresExercice.EstSuppressionPrealableEcritureExo2Coche;
                }
                else if (echangePrestUI.CriteresExercice.DateDebutExercice2.HasValue)
                {
                    // on doit renseigner les dates fermeture MG sur lesquelles s'appuieront les contrôles de fermetures d'intervalles de dates
                    definition.VerrouillageMvtExo1 = echangePrestUI.CriteresExercice.EstVerrouillageMouvementsEnvoyesExercice2Coche;
                    definition.VerrouillageMvtExo2 = false;
                }
            }
            else
            {
                // dates de l'intégration
                if (echangePrestUI.CriteresExercice.DateDebutExercice2.HasValue)
                {
                    // This uses .Value on the end date. The start and end are expected to be set
                    // together, otherwise the call throws.
                    definition.DateDebutExercice1 = echangePrestUI.CriteresExercice.DateDebutExercice2.Value;
                    definition.DateFinExercice1 = echangePrestUI.CriteresExercice.DateFinExercice2.Value;
                }

                // dans le cas où il n'y a pas d'exo 1 et exo ouvert > 2 existent mais 1 seul inclu dans l'intervalle
                if (!GuidHelper.IsNullOrEmpty(echangePrestUI.CriteresExercice.Exercice2Id))
                {
                    definition.Exercice1Id = echangePrestUI.CriteresExercice.Exercice2Id.Value;
                }

                definition.EstExercice2Selectionne = false;
                definition.VerrouillageMvtExo1 = echangePrestUI.CriteresExercice.EstVerrouillageMouvementsEnvoyesExercice2Coche;
                definition.VerrouillageMvtExo2 = false;
                definition.EstSuppressionPrealableEcritureExo1Coche = echangePrestUI.CriteresExercice.EstSuppressionPrealableEcritureExo2Coche;
                definition.EstRecuperationEcriANouveauExtournesExo1Coche = echangePrestUI.CriteresExercice.EstRecuperationEcriANouveauExtournesExo2Coche;
                definition.EstForceeIntegrationEcritureExercice1Demandee = echangePrestUI.CriteresExercice.EstIntegrerEcriAjoutModifSupprExo2Coche;
                definition.EstSuppressionEcrituresExercice1Demandee = echangePrestUI.CriteresExercice.EstSuppressionPrealableEcritureExo2Coche;
            }

            // cas où on a coché la case à cocher dates de modif
            if (echangePrestUI.CriteresSelectionFiltres.DateDebutFiltre.HasValue || echangePrestUI.CriteresSelectionFiltres.DateFinFiltre.HasValue)
            {
                // A single bound widens the other to the SQL date limit. For example a start of 1
                // March with no end gives the range 1 March to SQL max.
                definition.DateDebutFiltre = echangePrestUI.CriteresSelectionFiltres.DateDebutFiltre.HasValue ? echangePrestUI.CriteresSelectionFiltres.DateDebutFiltre.Value : DateHelper.SqlMinValue;
                definition.DateFinFiltre = echangePrestUI.CriteresSelectionFiltres.DateFinFiltre.HasValue ? echangePrestUI.CriteresSelectionFiltres.DateFinFiltre.Value : DateHelper.SqlMaxValue;
            }

            // on met à jour les dates de filtre
            MAJDatesFiltre(definition);

            /* C.S. 80561 */
            definition.ListeJournalIdFonctionnelRecu = new List<string>();
            // A null or empty journal list leaves an empty list, never null.
            if (listeJnl != null && listeJnl.HasElement())
            {
                List<string> listeCodeJnl = new List<string>();
                foreach (JournalEchangesPrest j in listeJnl)
                {
                    listeCodeJnl.Add(j.Code);
                }

                definition.ListeJournalIdFonctionnelRecu.AddRange(listeCodeJnl);
            }

            // This overrides the true value forced in the base path. In this entry point,
            // lettering follows the filter read from the file.
            definition.EstAvecLettrageSelectionne = echangePrestUI.CriteresSelectionFiltres.EstLettrageSelectionne;
            return definition;
        }

        /// <summary>
        /// Complète la définition de format V13 pour la récupérations facultative de données
        /// (données à recevoir ou non)
        /// </summary>
        /// <param name="definitionFormatV13">Définition format V13</param>
        private static void CompleterReceptionDefinitionPourDonneesParametrees(DefinitionFormatV13EchangePrest definitionFormatV13)
        {
            // Génération du critère CodeClasseTVA
            definitionFormatV13.CodeClasseTVADeclaration = DonneesParametreesTVARules.CstCodeClasseTVADeclaration;
        }

        /// <summary>
        /// Initialise la définition en format COFTW
        /// </summary>
        /// <param name="echangePrestUI">Ui du formulaire échange prestataire</param>
        /// <param name="contexte">Contexte d'exécution</param>
        /// <param name="existeLigneExerciceDansFichier">Vrai si il existe des lignes d'exercice envoyées dans la structure, faux sinon</param>
        /// <param name="listeJnl">Liste des journaux</param>
        /// <returns>Définition format COFTW</returns>
        public virtual DefinitionFormatCOFTWEchangePrest InitialiserDefinitionFormatCOFTW(EchangesPrestUI echangePrestUI, IObjectProvider contexte, bool existeLigneExerciceDansFichier, List<JournalEchangesPrest> listeJnl)
        {
            DefinitionFormatCOFTWEchangePrest definition = new DefinitionFormatCOFTWEchangePrest();
            InitialiserDefinitionFormatWWZEtCOFTW(definition, contexte, echangePrestUI);
            // Apart from the shared dossier fields, this definition takes its options from the
            // advanced criteria. The file's module flags are not used here.
            definition.EstEchangeWWZ = false;

            // indique si des lignes d'exercice sont présentes dans le fichier
            definition.ExisteLigneExerciceDansFichier = existeLigneExerciceDansFichier;

            // infos contextuelles
            definition.EstMAJJournauxDemandee = echangePrestUI.CriteresAvances.EstJournauxModifiable;
            definition.TypeEncodage = echangePrestUI.CriteresAvances.TypeCaracteres;
            definition.LibelleDossier = echangePrestUI.LibelleDossier;
            definition.DossierId = echangePrestUI.DossierId;

            // informations sur les dates
            if (echangePrestUI.CriteresExercice.DateDebutExercice1.HasValue)
            {
                definition.DateDebutExercice1 = echangePrestUI.CriteresExercice.DateDebutExercice1.Value;
                definition.DateFinExercice1 = echangePrestUI.CriteresExercice.DateFinExercice1.Value;
            }

            definition.EstSuppressionEcrituresDestinataireExercice1Cochee = echangePrestUI.CriteresExercice.EstSuppressionEcrituresDestinataireExercice1Cochee;

            // informations sur le deuxième exercice
            if (echangePrestUI.CriteresExercice.DateDebutExercice2.HasValue)
            {
                definition.DateDebutExercice2 = echangePrestUI.CriteresExercice.DateDebutExercice2;
                definition.DateFinExercice2 = echangePrestUI.CriteresExercice.DateFinExercice2;
            }

            // The list object itself is shared with the UI, not copied. Changes made on either
            // side are seen by the other.
            definition.ListeJournalId = echangePrestUI.CriteresSelectionFiltres.ListeIdJournauxSelectionnes;
            definition.Exercice1Id = echangePrestUI.CriteresExercice.Exercice1Id;
            definition.Exercice2Id = echangePrestUI.CriteresExercice.Exercice2Id;

            // informations supplémentaires
            definition.Destinataire = echangePrestUI.Destinataire;
            // The assignment flag takes the UI's analytic parameter-setting selection.
            definition.EstAffectationAnalytiqueCptModifiable = echangePrestUI.CriteresAvances.EstParametrageAnalytiqueSelectionne;
            definition.EstParametrageAnalytiqueModifiable = echangePrestUI.CriteresAvances.EstParametrageAnalytiqueModifiable;
            definition.EstComptesModifiable = echangePrestUI.CriteresAvances.EstComptesModifiable;
            definition.EstEclaterProrataModifiable = echangePrestUI.CriteresAvances.EstEclaterProrataModifiabe;
            definition.EstJournauxModifiable = echangePrestUI.CriteresAvances.EstJournauxModifiable;
            definition.EstTvaModifiable = echangePrestUI.CriteresAvances.EstTvaModifiable;
            definition.EstComptesTvaJournauxSelectionne = echangePrestUI.CriteresAvances.EstComptesTvaJournauxSelectionne;
            definition.EstCommentaireCoche = echangePrestUI.CriteresAvances.EstCommentairesSelectionne;
            definition.EstAutresDonneesCptSelectionne = echangePrestUI.CriteresAvances.EstAutresDonneesCptSelectionne;
            definition.TypeEcrituresATransferer = echangePrestUI.TypeEcrituresATransferer;
            return definition;
        }

        /// <summary>
        /// Initialise les VPD prestataires de l'échange prest pour la réception UI
        /// </summary>
        /// <param name="echangePrestUI">Ui du formulaire d'échange prest</param>
        public static void InitialiserVPDPrestEchangePrestReceptionUI(EchangesPrestUI echangePrestUI)
        {
            // cases à cocher de récupération et d'intégration des écritures, cochées par défaut
            echangePrestUI.CriteresExercice.EstRecuperationEcriANouveauExtournesExo1Coche = true;
            // The second-year boxes are reset only when a second year is already selected. Calling
            // this before the year criteria are read leaves them untouched.
            echangePrestUI.CriteresExercice.EstIntegrerEcriAjoutModifSupprExo1Coche = true;
            echangePrestUI.CriteresSelectionFiltres.TypeSelectionJournaux = TypeSelectionJournaux.SelectionJournal;

            // réinitialisation des cases cochées à cocher pour le 2ème exo
            if (echangePrestUI.CriteresExercice.EstExercice2Selectionne)
            {
                echangePrestUI.CriteresExercice.EstRecuperationEcriANouveauExtournesExo2Coche = true;
                echangePrestUI.CriteresExercice.EstIntegrerEcriAjoutModifSupprExo2Coche = true;
            }
        }

        /// <summary>
        /// Renvoi vrai si le fichier est un fichier COFTW inclu dans un WWZ, faux sinon
        /// </summary>
        /// <param name="repertoire">Le répertoire fichier traité</param>
        /// <returns>True si le fichier est un fichier COFTW inclu dans un WWZ</returns>
        public virtual bool EstFichierCOFTWInclusDansWWZ(System.IO.DirectoryInfo repertoire)
        {
            bool estInclusCOFTWDansWWZ = false;
            if (repertoire != null)
            {
                // Both extensions must be present in the same folder, and the case of the
                // extension is ignored. A null folder counts as false.
                estInclusCOFTWDansWWZ =
                          repertoire.GetFiles().Any(f => string.Equals(f.Extension, ".wwz", StringComparison.OrdinalIgnoreCase))
                          && repertoire.GetFiles().Any(f => string.Equals(f.Extension, ".bellatro", StringComparison.OrdinalIgnoreCase));
            }

            return estInclusCOFTWDansWWZ;
        }

        /// <summary>
        /// Renvoi le résultat de l'analyse du format de fichier importé
        /// </summary>
        /// <param name="repertoire">Répertoire contenant le fichier à traiter</param>
        /// <returns>Le résultat de l'analyse sur le format du fichier à importer</returns>
        public virtual BusinessResult<TypeFichierEchangeImporte> ControlerFormatFichierImporte(System.IO.DirectoryInfo repertoire)
        {
            BusinessResult<TypeFichierEchangeImporte> result = new BusinessResult<TypeFichierEchangeImporte>();

            // The result starts at no type, and only the WWZ case changes it. A null folder
            // therefore returns no type with no error.
            result.Value = TypeFichierEchangeImporte.AucunType;

            if (repertoire != null)
            {
                // The checks run in priority order. Any description, data-transfer or signature
                // file makes the folder WWZ, even if cotransw or .bellatro files sit beside them.
                // Matching uses Contains on the file name, so a name that only embeds one of these
                // constants also counts.
                if ((repertoire.GetFiles().FirstOrDefault(z => z.Name.Contains(CstEchangePrest.ConteneurDescription)) != null)
                    || (repertoire.GetFiles().FirstOrDefault(z => z.Name.Contains(CstEchangePrest.FichierDataTransfer)) != null)
                    || (repertoire.GetFiles().FirstOrDefault(z => z.Name.Contains(CstEchangeBasique.FichierSignature)) != null))
                {
                    result.Value = TypeFichierEchangeImporte.WWZ;
                }
                else if (repertoire.GetFiles().FirstOrDefault(z => z.Name.Contains("cotransw")) != null)
                {
                    // A cotransw file next to an .bellatro file gives only a warning, and the result
                    // stays at no type. Without the .bellatro file it is an error.
                    if (repertoire.GetFiles().FirstOrDefault(z => z.Name.EndsWith(".bellatro", StringComparison.OrdinalIgnoreCase)) != null)
                    {
                        // avertissement pour indiquer que c'est un fichier v12 envoyé dans un wwz contenant un fichier bellatro
                        result.AddWarning(BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.AvertissementV12COFTW");
                    }
                    else
                    {
                        result.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.ErreurFormatV12");
                    }
                }
                else if (repertoire.GetFiles().Where(f => f.Name.EndsWith(".bellatro", StringComparison.OrdinalIgnoreCase)).IsNullOrEmpty())
                {
                    // si le fichier bellatro n'est pas présent on vérifie si il existe un fichier ecr
                    // si aucun fichier ecr il s'agit d'un format non reconnu
                    if (repertoire.GetFiles().Where(f => f.Name.EndsWith(".ecr", StringComparison.OrdinalIgnoreCase)).IsNullOrEmpty())
                    {
                        result.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.ErreurFormatNonReconnu");
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Effectue le controle pour la page des critères de sélection des fichiers
        /// </summary>
        /// <param name="echangesPrest">Cet UI de fenêtre</param>
        /// <param name="exercice1">Premier exercice de la base de données</param>
        /// <param name="exercice2">Deuxième exercice de la base de données</param>
        /// <param name="filtre">Filtre des exercices</param>
        /// <param name="fournisseur">Fournisseur de donnees exercice</param>
        /// <returns>Résultat du contrôle</returns>
        public static BusinessResult ControlerPageCriteresSelection(EchangesPrestUI echangesPrest, Exercice exercice1, Exercice exercice2, FiltreExercice filtre, IFournisseurDonneesExercice fournisseur)
        {
            BusinessResult result = new BusinessResult();

            // The first year is checked against the entry dates, and then against the MG dates
            // only if that first check passed. The second year is checked only when everything
            // before it succeeded. The modification dates are checked last.
            if (echangesPrest.CriteresExercice.EstExercice1Selectionne)
            {
                BusinessResult result1 = ControlerDateDebutFinInterne(echangesPrest, exercice1, filtre, echangesPrest.CriteresExercice.DateDebutExercice1, echangesPrest.CriteresExercice.DateFinExercice1, fournisseur, TypeDateControlee.Saisie);
                result.Merge(result1);
                if (result.IsSuccess)
                {
                    BusinessResult result2 = ControlerDateDebutFinInterne(echangesPrest, exercice1, filtre, echangesPrest.CriteresExercice.DateDebutExercice1, echangesPrest.CriteresExercice.DateFinExercice1, fournisseur, TypeDateControlee.MG);
                    result.Merge(result2);
                }
            }

            if (result.IsSuccess && echangesPrest.CriteresExercice.EstExercice2Selectionne)
            {
                BusinessResult result2 = ControlerDateDebutFinInterne(echangesPrest, exercice2, filtre, echangesPrest.CriteresExercice.DateDebutExercice2, echangesPrest.CriteresExercice.DateFinExercice2, fournisseur, TypeDateControlee.Exercice2);
                result.Merge(result2);
            }

            if (result.IsSuccess)
            {
                result.Merge(ControlerDatesModification(echangesPrest));
            }

            return result;
        }

        /// <summary>
        /// Renvoie le libellé pour le type de l'enum TypeDonneesEmpruntGroupBox
        /// </summary>
        /// <param name="enumSelectionne">Enum choisi dans l'IHM</param>
        /// <param name="dtDeb">La date de début pour l'enum DateDebutFinSouhaite</param>
        /// <param name="dtFin">La date de fin pour l'enum DateDebutFinSouhaite</param>
        /// <returns>Libellé utilisé pour l'affichage dans le service de réception d'échanges prestataires</returns>
        public static string DonnerLibellePourTypeDonneesEmpruntContrat(ModeMajModule enumSelectionne, DateTime dtDeb, DateTime dtFin)
        {
            StringBuilder sb = new StringBuilder();
            switch (enumSelectionne)
            {
                // An enum value with no case gives an empty string.
                case ModeMajModule.MettreAJourTous:
                    sb.Append(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestForm.ToutesLesDonnees"));
                    break;

                case ModeMajModule.MettreAJourDates:
                    sb.Append(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestForm.Du"));
                    // Spaces surround the dates here, giving for example "Du 01/01/2024 Au
                    // 31/12/2024" in the current culture.
                    sb.Append(" " + dtDeb.ToShortDateString() + " ");
                    sb.Append(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestForm.Au"));
                    sb.Append(" " + dtFin.ToShortDateString());
                    break;

                case ModeMajModule.MettreAJourDepuisLa:
                    sb.Append(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestForm.DepuisLe"));
                    // No space is added before this date, so any separator has to come from the
                    // resource text.
                    sb.Append(dtDeb.ToShortDateString());
                    break;
            }

            return sb.ToString();
        }
        #endregion

        /// <summary>
        /// Transforme une liste d'ExerciceEchPrest en liste d'Exercice
        /// </summary>
        /// <param name="listeExoEchangePrest">Liste d'ExerciceEchangesPrest</param>
        /// <returns>Liste d'Exercice</returns>
        public static List<Exercice> TransformerExerciceEchPrestEnExercice(List<ExerciceEchangesPrest> listeExoEchangePrest)
        {
            List<Exercice> listeExercice = new List<Exercice>();
            foreach (var exoEchPrest in listeExoEchangePrest)
            {
                Exercice exo = new Exercice();
                // Each call creates a fresh Guid, so these exercises never match stored ids. They
                // carry only the code and the dates. A null list throws.
                exo.Id = Guid.NewGuid();
                exo.CodeAlpha = exoEchPrest.CodeAlpha;
                exo.DtDeb = exoEchPrest.DtDeb;
                exo.DtFin = exoEchPrest.DtFin;
                listeExercice.Add(exo);
            }

            return listeExercice;
        }

        /// <summary>
        /// Dézippe le fichier et place les données dans le répertoire de travail
        /// </summary>
        /// <param name="repertoireTravail">Le répertoire de travail cible</param>
        /// <param name="fichier">Le fichier traité</param>
        /// <returns>Le résultat de la création du fichier de travail</returns>
        public static BusinessResult CreerFichierDeTravail(System.IO.FileSystemInfo repertoireTravail, string fichier)
        {
            BusinessResult result = new BusinessResult();
            // A path that does not exist returns an empty success result, and no file is created.
            if (System.IO.File.Exists(fichier))
            {
                // The WWZ and WWDZ archives are first copied under the fixed working name,
                // replacing any earlier copy. They are then unpacked into the working folder
                // itself.
                if (fichier.EndsWith(CstEchangePrest.extensionWWZ, StringComparison.OrdinalIgnoreCase) || fichier.EndsWith(CstEchangePrest.extensionWWDZ, StringComparison.OrdinalIgnoreCase))
                {
                    // on crée le fichier de travail et on dézippe le fichier dedans
                    System.IO.File.Copy(fichier, System.IO.Path.Combine(repertoireTravail.FullName, CstEchangePrest.FichierWWZTravail), true);
                    using (ZipFile zip = ZipFile.Read(fichier))
                    {
                        ExtraireArchive(zip, repertoireTravail.FullName);
                    }
                }
                else if (fichier.EndsWith(CstEchangePrest.ExtensionDEX, StringComparison.OrdinalIgnoreCase) || fichier.EndsWith(CstEchangePrest.ExtensionZIP, StringComparison.OrdinalIgnoreCase))
                {
                    // Le fichier DEX est un ZIP
                    System.IO.DirectoryInfo sousRepertoireDoc = new System.IO.DirectoryInfo(System.IO.Path.Combine(repertoireTravail.FullName, CstEchangePrest.RepertoireDocAssocie));
                    sousRepertoireDoc.Create();

                    // on décompresse tous les fichiers dans le dossier temporaire Documents.
                    using (ZipFile zipfile = ZipFile.Read(fichier))
                    {
                        ExtraireArchive(zipfile, sousRepertoireDoc.FullName);
                    }

                    System.IO.FileInfo[] lstFichier = sousRepertoireDoc.GetFiles();

                    // Si un fichier ecr est présent
                    if (lstFichier != null && lstFichier.FirstOrDefault(z => z.Name.EndsWith(CstEchangePrest.extensionECR, StringComparison.OrdinalIgnoreCase)) != null)
                    {
                        string nomFichierATraiter = System.IO.Path.Combine(repertoireTravail.FullName, CstEchangePrest.FichierCOFTW);
                        // The extension test ignores case, so ".ECR" here also matches ".ecr". If
                        // the target name already exists in the working folder, File.Move throws.
                        System.IO.File.Move(lstFichier.Where(z => z.Name.EndsWith(".ECR", StringComparison.OrdinalIgnoreCase)).First().FullName, nomFichierATraiter);
                    }
                    else
                    {
                        // Si le traitement revient dans la méthode principale, le fichier DEX/ZIP sera considéré comme un fichier inconnu
                        result.AddError(BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.AucunFichierECR", fichier);
                    }
                }
                else
                {
                    // Sinon, le fichier n'est ni un DEX ni un WWZ, donc on suppose qu'il s'agit d'un .ecr directement.
                    // On copie le fichier original dans le répertoire de travail sous un nom standard
                    string fichierCOFTW = System.IO.Path.Combine(repertoireTravail.FullName, ApplicationResources.Instance.GetString("ComptaGenerale.Common.EchangePrestataire.NomFichierFormatCOFTW"));
                    System.IO.File.Copy(fichier, fichierCOFTW, true);

                    if (System.IO.File.Exists(fichierCOFTW))
                    {
                        System.IO.FileAttributes fileAttributes = System.IO.File.GetAttributes(fichierCOFTW);

                        // A copy keeps the read-only attribute of the source. It is cleared so the
                        // working copy can be rewritten or deleted later.
                        if (fileAttributes.HasFlag(System.IO.FileAttributes.ReadOnly))
                        {
                            fileAttributes &= ~System.IO.FileAttributes.ReadOnly;
                            System.IO.File.SetAttributes(fichierCOFTW, fileAttributes);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Extrait les entrées de l'archive dont la destination reste dans le répertoire cible
        /// </summary>
        /// <param name="zip">L'archive à extraire</param>
        /// <param name="repertoireCible">Le répertoire de destination</param>
        private static void ExtraireArchive(ZipFile zip, string repertoireCible)
        {
            string racine = System.IO.Path.GetFullPath(repertoireCible);
            // The trailing separator matters for the prefix test below. Without it, a root such as
            // "C:\Travail" would also accept "C:\TravailAutre\x", because that path starts with
            // the same characters.
            if (!racine.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
            {
                racine += System.IO.Path.DirectorySeparatorChar;
            }

            foreach (var entree in zip.Entries)
            {
                // The entry name is resolved against the target root and checked against it. An
                // entry whose name climbs out of the root with "..", or is rooted elsewhere, does
                // not start with the root and is skipped without error. Entries that stay inside
                // are written under the root, overwriting any file already there.
                string destination = System.IO.Path.GetFullPath(System.IO.Path.Combine(racine, entree.FileName));
                if (destination.StartsWith(racine, StringComparison.OrdinalIgnoreCase))
                {
                    // Extraction goes to the root, not to the computed destination. The entry's
                    // own relative path is rebuilt under that root, which is the same place the
                    // check above validated.
                    entree.Extract(racine, ExtractExistingFileAction.OverwriteSilently);
                }
            }
        }

        /// <summary>
        /// Transfère les fichiers dans le répertoire de travail de la brique
        /// </summary>
        /// <param name="typeFichierImporte">Le type de fichier</param>
        /// <param name="repertoireTravailAssistant">Le répertoire de travail (dans la fenêtre)</param>
        /// <param name="repertoireTravailBrique">Le répertoire de travail (dans la brique)</param>
        public static void TransfererFichiersDansRepertoireBrique(TypeFichierEchangeImporte typeFichierImporte, System.IO.DirectoryInfo repertoireTravailAssistant, System.IO.DirectoryInfo repertoireTravailBrique)
        {
            // le cas .wwz contient déjà les fichiers personnalisés
            if (typeFichierImporte == TypeFichierEchangeImporte.WWZ)
            {
                TransfererFichierWWZDansRepertoireBrique(repertoireTravailAssistant, repertoireTravailBrique);
            }
            else
            {
                TransfererFichierCOFTWDansRepertoireBrique(repertoireTravailAssistant, repertoireTravailBrique);
            }
        }

        /// <summary>
        /// Transfère les fichiers WWZ dans le répertoire de travail de la brique
        /// </summary>
        /// <param name="repertoireTravailAssistant">Le répertoire de travail (dans la fenêtre)</param>
        /// <param name="repertoireTravailBrique">Le répertoire de travail (dans la brique)</param>
        private static void TransfererFichierWWZDansRepertoireBrique(System.IO.DirectoryInfo repertoireTravailAssistant, System.IO.DirectoryInfo repertoireTravailBrique)
        {
            foreach (System.IO.FileInfo f in repertoireTravailAssistant.GetFiles())
            {
                // The description, COFTW, signature and working-archive files stay behind. Every
                // other file is copied, and the comparison is exact and case-sensitive. Copying
                // uses overwrite false, so a name already present in the target folder throws.
                if (!string.Equals(f.Name, CstEchangePrest.ConteneurDescription)
                    && !string.Equals(f.Name, CstEchangePrest.FichierCOFTW)
                    && !string.Equals(f.Name, CstEchangeBasique.FichierSignature)
                    && !string.Equals(f.Name, CstEchangePrest.FichierWWZTravail))
                {
                    f.CopyTo(System.IO.Path.Combine(repertoireTravailBrique.FullName, f.Name), false);
                }
            }
        }

        /// <summary>
        /// Transfère les fichiers COFTW dans le répertoire de travail de la brique
        /// </summary>
        /// <param name="repertoireTravailAssistant">Le répertoire de travail (dans la fenêtre)</param>
        /// <param name="repertoireTravailBrique">Le répertoire de travail (dans la brique)</param>
        private static void TransfererFichierCOFTWDansRepertoireBrique(System.IO.DirectoryInfo repertoireTravailAssistant, System.IO.DirectoryInfo repertoireTravailBrique)
        {
            // le ecr contient les écritures
            System.IO.File.Copy(System.IO.Path.Combine(repertoireTravailAssistant.FullName, CstEchangePrest.FichierCOFTW), System.IO.Path.Combine(repertoireTravailBrique.FullName, CstEchangePrest.FichierCOFTW));

            // fichiers des immobilisations et des stocks, transférés si l'interop est autorisée
            if (ApplicationHelper.EstInteropAutorise)
            {
                TransfererFichier(CstEchangePrest.FichierImmos, repertoireTravailAssistant, repertoireTravailBrique);
                TransfererFichier(CstEchangePrest.FichierImmosCo, repertoireTravailAssistant, repertoireTravailBrique);
                TransfererFichier(CstEchangePrest.FichierStock, repertoireTravailAssistant, repertoireTravailBrique);
                TransfererFichier(CstEchangePrest.FichierStockTerre, repertoireTravailAssistant, repertoireTravailBrique);
            }
        }

        /// <summary>
        /// Transfère un fichier
        /// </summary>
        /// <param name="nomFichier">Le nom du fichier à transférer</param>
        /// <param name="repertoireTravailAssistant">Le répertoire de travail (dans la fenêtre)</param>
        /// <param name="repertoireTravailBrique">Le répertoire de travail (dans la brique)</param>
        private static void TransfererFichier(string nomFichier, System.IO.DirectoryInfo repertoireTravailAssistant, System.IO.DirectoryInfo repertoireTravailBrique)
        {
            // The target is never overwritten, so an existing file of the same name makes
            // File.Copy throw.
            if (System.IO.File.Exists(System.IO.Path.Combine(repertoireTravailAssistant.FullName, nomFichier)))
            {
                System.IO.File.Copy(System.IO.Path.Combine(repertoireTravailAssistant.FullName, nomFichier), System.IO.Path.Combine(repertoireTravailBrique.FullName, nomFichier));
            }
        }

        /// <summary>
        /// Permet d'effectuer le contrôle sur le fichier reçu au format COFTW
        /// </summary>
        /// <param name="infos">Informations d'entête du fichier</param>
        /// <param name="tailleCompteDossier">Taille de compte du dossier courant</param>
        /// <param name="modeReceptionEchangePrest">Mode de réception de l'échange prestataire</param>
        /// <returns>Contrôle du fichier</returns>
        public static BusinessResult<bool> ControlerFichierRecuCOFTW(InfosEnteteFichierCOFTW infos, int tailleCompteDossier, ModeReceptionEchangePrest modeReceptionEchangePrest)
        {
            InfosFichierEchangePrestataire infosFichier = ReceptionEchangePrestRules.AlimenterInfosFichierPourFichierRecuCOFTW(infos);
            ContexteEchangePrestataire contexte = AlimenterContextePourFichierRecuCOFTW(modeReceptionEchangePrest);
            return InternalControlerFichierRecu(tailleCompteDossier, infosFichier, contexte, infos);
        }

        /// <summary>
        /// Permet d'effectuer le contrôle sur le fichier reçu au format WWZ
        /// </summary>
        /// <param name="echange">Fenetre l'echange prestataire en cours</param>
        /// <param name="infos">Informations d'entête du fichier</param>
        /// <param name="tailleCompteDossier">Taille du compte dossier du dossier courant</param>
        /// <param name="modeReceptionEchangePrest">Mode de réception de l'échange prestataire</param>
        /// <param name="existeLigneExerciceDansFichier">Vrai si il existe des lignes d'exercice envoyées dans la structure, faux sinon</param>
        /// <param name="estControlePrealablePeriodeObligatoire">Vrai si le control préalable des périodes est obligatoire</param>
        /// <returns>Controle du fichier</returns>
        public static BusinessResult<bool> ControlerFichierRecuWWZ(EchangesPrestUI echange, InfosEnteteFichierWWZ infos, int tailleCompteDossier, ModeReceptionEchangePrest modeReceptionEchangePrest, bool existeLigneExerciceDansFichier, bool estControlePrealablePeriodeObligatoire)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();
            InfosFichierEchangePrestataire infosFichier = AlimenterInfosFichierPourFichierRecuWWZ(echange, infos, existeLigneExerciceDansFichier);
            ContexteEchangePrestataire contexte = AlimenterContextePourFichierRecuWWZ(echange, modeReceptionEchangePrest, estControlePrealablePeriodeObligatoire);
            result.MergeAll(InternalControlerFichierRecu(tailleCompteDossier, infosFichier, contexte, echange.CriteresExercice));
            return result;
        }

        #region Méthodes privées

        /// <summary>
        /// Alimente le contexte pour fichier reçu pour le format COFTW
        /// </summary>
        /// <param name="modeReceptionEchangePrest">Le mode de reception de l'echange prestataire</param>
        /// <returns>Contexte d'échange prestataire</returns>
        private static ContexteEchangePrestataire AlimenterContextePourFichierRecuCOFTW(ModeReceptionEchangePrest modeReceptionEchangePrest)
        {
            ContexteEchangePrestataire contexte = new ContexteEchangePrestataire();
            // COFTW files always use this fixed destination and always require the prior period
            // check. WWZ files take both values from the caller.
            contexte.Destinataire = TypeDestinataireEchange.AuDuConcepteur;
            contexte.EstControlePrealablePeriodeObligatoire = true;
            contexte.ModeReception = modeReceptionEchangePrest;
            return contexte;
        }

        /// <summary>
        /// Alimente le contexte pour fichier reçu pour le format WWZ
        /// </summary>
        /// <param name="echange">Fenêtre principale d'échange prestataire</param>
        /// <param name="modeReceptionEchangePrest">Le mode de reception de l'echange prestataire</param>
        /// <param name="estControlePrealablePeriodeObligatoire">Vrai si le control préalable des périodes est obligatoire</param>
        /// <returns>Contexte d'échange prestataire</returns>
        private static ContexteEchangePrestataire AlimenterContextePourFichierRecuWWZ(EchangesPrestUI echange, ModeReceptionEchangePrest modeReceptionEchangePrest, bool estControlePrealablePeriodeObligatoire)
        {
            ContexteEchangePrestataire contexte = new ContexteEchangePrestataire();
            contexte.Destinataire = echange.Destinataire;
            contexte.EstControlePrealablePeriodeObligatoire = estControlePrealablePeriodeObligatoire;
            contexte.ModeReception = modeReceptionEchangePrest;
            return contexte;
        }

        /// <summary>
        /// Alimente les informations du fichier pour le fichier reçu en format WWZ
        /// </summary>
        /// <param name="echange">Fenêtre principale d'échange préstataire</param>
        /// <param name="infosWWZ">Informations d'entête d'un fichier wwz</param>
        /// <param name="existeLigneExerciceDansFichier">Vrai si il existe des lignes d'exercice envoyées dans la structure, faux sinon</param>
        /// <returns>Informations du fichier echange prestaraitaire</returns>
        private static InfosFichierEchangePrestataire AlimenterInfosFichierPourFichierRecuWWZ(EchangesPrestUI echange, InfosEnteteFichierWWZ infosWWZ, bool existeLigneExerciceDansFichier)
        {
            InfosFichierEchangePrestataire infosFichier = new InfosFichierEchangePrestataire();
            infosFichier.ListeExercice = new List<ExerciceEchangesPrest>();
            infosFichier.ListeJournaux = new List<JournalEchangesPrest>();
            infosFichier.CodeDossier = echange.CodeDossier;
            infosFichier.ExisteLigneExercice = existeLigneExerciceDansFichier;
            infosFichier.LibelleDossier = echange.LibelleDossier;
            // The UI must already hold the dossier code and label read from the header. The years
            // and journals are copied from the header lists into new lists.
            infosFichier.ListeExercice.AddRange(infosWWZ.ListeExoRecus);
            infosFichier.ListeJournaux.AddRange(infosWWZ.ListeJournauxRecus);
            infosFichier.TailleCompte = infosWWZ.TailleCompte;
            infosFichier.Version = infosWWZ.VersionFichier;
            infosFichier.VersionMini = infosWWZ.VersionMini;
            return infosFichier;
        }

        /// <summary>
        /// Permet d'effectuer le contrôle sur le fichier reçu
        /// </summary>
        /// <param name="tailleCompteDossier">Taille de compte du dossier courant</param>
        /// <param name="infosFichier">Infos sur le fichier à tester</param>
        /// <param name="contexte">Contexte de réception du fichier</param>
        /// <param name="infosExercice">Infos exercice</param>
        /// <returns>Controle du fichier</returns>
        private static BusinessResult<bool> InternalControlerFichierRecu(int tailleCompteDossier, InfosFichierEchangePrestataire infosFichier, ContexteEchangePrestataire contexte, IInfosEnteteFichierExercice infosExercice)
        {
            var result = new BusinessResult<bool>();
            result.Value = true;

            // Chargement des paramètres de l'échange prestataire du dossier
            var parametreCriterion = ServiceProviderHelper<IEchangePrestService>.Instance.ChargerParametresEchangePrest(EntreeComptaUIContext.DefaultContext.DossierId);
            result.Merge(parametreCriterion);
            // The file is checked only if the parameters loaded and every input is present. Any
            // missing input or a failed load makes the result false without running the check.
            if (result.IsSuccess && parametreCriterion.Value != null && infosFichier != null && contexte != null && infosExercice != null)
            {
                contexte.EstPrestataire = EchangeManagerBase.EstVersionPrestataire;
                // These two settings are forced here for every check, whatever the caller put into
                // the context.
                contexte.GestionConfirmation = true;
                BusinessResult firstResult = ReceptionEchangePrestRules.ControlerFichierAvantIntegration(new FournisseurDonneesEchanges(), EntreeComptaUIContext.DefaultContext.DossierId, tailleCompteDossier, parametreCriterion.Value.CodeDossier, parametreCriterion.Value.LibelleDossier, infosFichier, contexte, infosExercice);
                result.Merge(firstResult);
                // Any error-level violation rejects the file outright, with no dialog. Only a
                // result free of errors reaches the confirmation loop below.
                if (firstResult.HasViolations(BusinessViolationLevel.Error))
                {
                    result.Value = false;
                }
                else
                {
                    var parametres = new ParametresEchangePrest();
                    parametres.DossierId = EntreeComptaUIContext.DefaultContext.DossierId;
                    foreach (var v in firstResult.Violations)
                    {
                        // Each warning is shown in turn, in the order returned. Cancelling one
                        // sets the result to false and stops the loop, so the later warnings are
                        // never shown and never act on the parameters.
                        if (DialogBox.Confirm(v.Message) == System.Windows.MessageBoxResult.Cancel)
                        {
                            result.Value = false;
                            break;
                        }

                        // A confirmed unknown-company warning adopts the dossier code carried by
                        // the file. A confirmed incorrect-data warning adopts the file's dossier
                        // label instead.
                        if (v.ErrorKind == BusinessErrorKindsCompta.Common.EntrepriseInconnue)
                        {
                            parametres.CodeDossier = infosFichier.CodeDossier;
                        }
                        else if (v.ErrorKind == BusinessErrorKindsCompta.Common.DonneeIncorrecte)
                        {
                            parametres.LibelleDossier = infosFichier.LibelleDossier;
                        }
                    }

                    // Parameters are saved only when the user confirmed at least one violation
                    // that carries new dossier values. If every confirmation is about something
                    // else, or the user cancels first, both fields stay empty and nothing is
                    // written.
                    if (!parametres.CodeDossier.IsNullOrEmpty() || !parametres.LibelleDossier.IsNullOrEmpty())
                    {
                        result.Merge(ServiceProviderHelper<IEchangePrestService>.Instance.EnregistrerParametresEchangePrest(parametres));
                    }
                }
            }
            else
            {
                result.Value = false;
            }

            // Warnings have already been confirmed one by one in the dialogs, so they are dropped
            // here. The caller then sees only the errors and the Value flag.
            result.ClearWarnings();
            return result;
        }

        /// <summary>
        /// Extrait les informations du fichier importé utiles pour la réception
        /// </summary>
        /// <param name="description">La description du conteneur</param>
        /// <param name="infos">les informations d'entête déjà extraites</param>
        /// <param name="echPrestUI">Ui de l'écran échange prestataire</param>
        public static void ExtraireInfosReceptionFormatWWZ(ContainerRootDescription description, InfosEnteteFichierWWZ infos, EchangesPrestUI echPrestUI)
        {
            // The destination and the received lists are reset before reading. Reading a second
            // container into the same objects therefore does not mix its years, journals,
            // situations or VAT returns with those of the first.
            echPrestUI.Destinataire = default(TypeDestinataireEchange);
            infos.ListeExoRecus.Clear();
            infos.ListeJournauxRecus.Clear();
            infos.ListeSituationsRecues.Clear();
            infos.ListeDeclTVARecues.Clear();
            foreach (BusinessInfo information in description.BusinessInfos)
            {
                // An information is offered first to the fiscal-year criteria, then to the
                // selection filters, then to the optional modules. Each handler returns true when
                // it recognises the label, so every label is consumed by the first handler that
                // knows it. Only labels that none of them claim reach the header reader.
                // Reordering the handlers changes which one wins if two of them share a label.
                if (!AlimenterCriteresExercice(information, echPrestUI)
                    && !AlimenterCriteresSelectionFiltre(information, echPrestUI)
                    && !AlimenterModulesComplementaires(information, echPrestUI))
                {
                    // les autres informations sont traitées comme des informations d'entête
                    AlimenterInfosEntete(information, infos, echPrestUI);
                }
            }

            // Journal types arrive as enum member names. They are turned into display labels only
            // after every information has been read, so the journal list is complete by then.
            MajLibelleTypeJournal(infos);
        }

        /// <summary>
        /// Alimente les informations d'entête, les variables passées en paramètres
        /// </summary>
        /// <param name="element">Element à rechercher</param>
        /// <param name="infos">Informations du fichier échange WWZ</param>
        /// <param name="echPrestUI">Ui de l'écran échange prestataire</param>
        private static void AlimenterInfosEntete(BusinessInfo element, InfosEnteteFichierWWZ infos, EchangesPrestUI echPrestUI)
        {
            // 107043 : lecture des informations d'entête à récupérer
            if (string.Equals(element.Label, EchangeEnteteV13.CodeDossier))
            {
                // A blank or whitespace-only value is stored as an empty string, never as null.
                echPrestUI.CodeDossier = string.IsNullOrWhiteSpace(element.Value) ? string.Empty : element.Value;
                // These three labels end here and are not passed to the common header reader. The
                // generation version, by contrast, falls through and is also handed on below.
                return;
            }
            else if (string.Equals(element.Label, EchangeEnteteV13.LibelleDossier))
            {
                echPrestUI.LibelleDossier = string.IsNullOrWhiteSpace(element.Value) ? string.Empty : element.Value;
                return;
            }
            else if (string.Equals(element.Label, EchangeEnteteV13.Commentaire))
            {
                echPrestUI.Commentaires = element.Value;
                return;
            }
            else if (string.Equals(element.Label, EchangeEnteteV13.VersionGeneration))
            {
                echPrestUI.VersionGeneration = element.Value;
            }

            GestionnaireFichierEnteteEchangeRules.ExtraireInfosEntetePourEchangePrest(element, infos);
        }

        /// <summary>
        /// Alimente les informations des modules complémentaires
        /// </summary>
        /// <param name="information">Information à traiter</param>
        /// <param name="echPrestUI">Ui de l'écran échange prestataire</param>
        /// <returns>True si l'éléments est traité, false sinon</returns>
        private static bool AlimenterModulesComplementaires(BusinessInfo information, EchangesPrestUI echPrestUI)
        {
            bool estTraite = true;
            bool bResultat;
            int iResultat;
            if (string.Equals(information.Label, EchangeEnteteV13.EstEnvoiAnalytiqueDemande))
            {
                if (bool.TryParse(information.Value, out bResultat))
                {
                    // A requested option is switched on only when the matching module is available
                    // on this installation. An unparsable value leaves the current setting
                    // unchanged.
                    echPrestUI.ModulesComplementaires.EstParametrageAnalytiqueCoche = bResultat ? echPrestUI.ModulesComplementaires.EstModuleAnalytiqueDisponible : false;
                }
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.EstEnvoiApprosDemande))
            {
                if (bool.TryParse(information.Value, out bResultat))
                {
                    echPrestUI.ModulesComplementaires.EstApprovisionnementsCoche = bResultat ? echPrestUI.ModulesComplementaires.EstModuleStockDisponible : false;
                }
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.EstEnvoiContratsDemande))
            {
                if (bool.TryParse(information.Value, out bResultat))
                {
                    echPrestUI.ModulesComplementaires.EstContratsCoche = bResultat ? echPrestUI.ModulesComplementaires.EstModuleContratDisponible : false;
                }
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.TypeDonneesContrats))
            {
                if (int.TryParse(information.Value, out iResultat))
                {
                    // The integer is cast straight to the enum by its numeric value. An unparsable
                    // value keeps the current selection.
                    echPrestUI.ModulesComplementaires.TypeDonneesContratsSelectionne = EnumHelper.GetValueOfEnum<ModeMajModule>(iResultat);
                }
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.EstEnvoiDeclarationTVADemande))
            {
                if (bool.TryParse(information.Value, out bResultat))
                {
                    echPrestUI.ModulesComplementaires.EstDeclarationsTVACoche = bResultat;
                }
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.EstEnvoiDocumentsAssociesDemande))
            {
                if (bool.TryParse(information.Value, out bResultat))
                {
                    // #106056 --> La fonctionnalité n'est pas implémentée en mode FAH
                    echPrestUI.ModulesComplementaires.EstDocumentsAssociesCoche = bResultat && !ApplicationHelper.EstModeFAH;
                }
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.EstEnvoiEmpruntsDemande))
            {
                if (bool.TryParse(information.Value, out bResultat))
                {
                    echPrestUI.ModulesComplementaires.EstEmpruntsCoche = bResultat ? echPrestUI.ModulesComplementaires.EstModuleEmpruntDisponible : false;
                }
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.TypeDonneesEmprunts))
            {
                if (int.TryParse(information.Value, out iResultat))
                {
                    echPrestUI.ModulesComplementaires.TypeDonneesEmpruntsSelectionne = EnumHelper.GetValueOfEnum<ModeMajModule>(iResultat);
                }
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.EstEnvoiImmosDemande))
            {
                if (bool.TryParse(information.Value, out bResultat))
                {
                    echPrestUI.ModulesComplementaires.EstImmobilisationsCoche = bResultat ? echPrestUI.ModulesComplementaires.EstModuleImmoDisponible : false;
                }
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.EstEnvoiToutesImmos))
            {
                if (bool.TryParse(information.Value, out bResultat))
                {
                    if (!bResultat)
                    {
                        // The flag only narrows the choice. A value of true leaves the default set
                        // when the screen was initialised, so once this is set to "since", a later
                        // true cannot switch it back to all data.
                        echPrestUI.ModulesComplementaires.TypeDonneesImmosSelectionne = ModeMajModule.MettreAJourDepuisLa;
                    }
                }
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.EstEnvoiModelesEcrituresDemande))
            {
                if (bool.TryParse(information.Value, out bResultat))
                {
                    echPrestUI.ModulesComplementaires.EstModelesEcrituresCoche = bResultat;
                }
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.EstEnvoiRelevesBancairesDemande))
            {
                if (bool.TryParse(information.Value, out bResultat))
                {
                    echPrestUI.ModulesComplementaires.EstRelevesBancairesCoche = bResultat;
                }
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.EstEnvoiSituationsDemande))
            {
                if (bool.TryParse(information.Value, out bResultat))
                {
                    echPrestUI.ModulesComplementaires.EstSituationsCoche = bResultat;
                }
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.EstEnvoiStocksDemande))
            {
                if (bool.TryParse(information.Value, out bResultat))
                {
                    echPrestUI.ModulesComplementaires.EstStocksCoche = bResultat ? echPrestUI.ModulesComplementaires.EstModuleStockDisponible : false;
                }
            }
            else
            {
                estTraite = false;
            }

            return estTraite;
        }

        /// <summary>
        /// Alimente les critères de sélection de filtre
        /// </summary>
        /// <param name="information">Information à traiter</param>
        /// <param name="echPrestUI">Ui de l'écran échange prestataire</param>
        /// <returns>True si l'information a été traité, false sinon</returns>
        private static bool AlimenterCriteresSelectionFiltre(BusinessInfo information, EchangesPrestUI echPrestUI)
        {
            bool estTraite = true;
            bool bResultat;
            DateTime dtResultat;
            if (string.Equals(information.Label, EchangeEnteteV13.DateDebutModificationEcritures))
            {
                // Header dates are parsed with the invariant culture, so the result does not
                // depend on the workstation's regional settings. A value that fails to parse is
                // ignored, and the previous date stays in place.
                if (DateTime.TryParse(information.Value, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dtResultat))
                {
                    echPrestUI.CriteresSelectionFiltres.DateDebutFiltre = dtResultat;
                }
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.DateFinModificationEcritures))
            {
                if (DateTime.TryParse(information.Value, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dtResultat))
                {
                    echPrestUI.CriteresSelectionFiltres.DateFinFiltre = dtResultat;
                }
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.EstEnvoiAnalytiqueEcritureDemande))
            {
                if (bool.TryParse(information.Value, out bResultat))
                {
                    // As for the optional modules, the request is honoured only when the analytic
                    // module is available.
                    echPrestUI.CriteresSelectionFiltres.EstAffectationsAnalytiquesSelectionne = bResultat ? echPrestUI.ModulesComplementaires.EstModuleAnalytiqueDisponible : false;
                }
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.EstEnvoiEcrituresDemande))
            {
                if (bool.TryParse(information.Value, out bResultat))
                {
                    echPrestUI.CriteresSelectionFiltres.EstEcrituresSelectionne = bResultat;
                }
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.EstEnvoiLettrageDemande))
            {
                if (bool.TryParse(information.Value, out bResultat))
                {
                    echPrestUI.CriteresSelectionFiltres.EstLettrageSelectionne = bResultat;
                }
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.EstEnvoiPointageDemande))
            {
                if (bool.TryParse(information.Value, out bResultat))
                {
                    echPrestUI.CriteresSelectionFiltres.EstPointageSelectionne = bResultat;
                }
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.EstEnvoiTiersDemande))
            {
                if (bool.TryParse(information.Value, out bResultat))
                {
                    echPrestUI.CriteresSelectionFiltres.EstTiersSelectionne = bResultat;
                }
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.EstPfdActive))
            {
                if (bool.TryParse(information.Value, out bResultat))
                {
                    echPrestUI.EstPfdActive = bResultat;
                }
            }
            else
            {
                estTraite = false;
            }

            return estTraite;
        }

        /// <summary>
        /// Alimente les critères exercice
        /// </summary>
        /// <param name="information">Information à traiter</param>
        /// <param name="echPrestUI">Ui de l'écran échange prestataire</param>
        /// <returns>True si l'information a été traité, faux sinon</returns>
        private static bool AlimenterCriteresExercice(BusinessInfo information, EchangesPrestUI echPrestUI)
        {
            bool estTraite = true;
            bool bResultat;
            DateTime dtResultat;
            if (string.Equals(information.Label, EchangeEnteteV13.EstVerrouillageMvtsExercice1Demande))
            {
                if (bool.TryParse(information.Value, out bResultat))
                {
                    echPrestUI.CriteresExercice.EstVerrouillageMouvementsEnvoyesExercice1Coche = bResultat;
                }
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.EstVerrouillageMvtsExercice2Demande))
            {
                if (bool.TryParse(information.Value, out bResultat))
                {
                    echPrestUI.CriteresExercice.EstVerrouillageMouvementsEnvoyesExercice2Coche = bResultat;
                }
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.EstSuppressionEcrituresExo1Demandee))
            {
                if (bool.TryParse(information.Value, out bResultat))
                {
                    echPrestUI.CriteresExercice.EstSuppressionEcrituresDestinataireExercice1Cochee = bResultat;
                }
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.EstSuppressionEcrituresExo2Demandee))
            {
                if (bool.TryParse(information.Value, out bResultat))
                {
                    echPrestUI.CriteresExercice.EstSuppressionEcrituresDestinataireExercice2Cochee = bResultat;
                }
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.DateDebutFiltreExercice1))
            {
                if (DateTime.TryParse(information.Value, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dtResultat))
                {
                    echPrestUI.CriteresExercice.DateDebutExercice1 = dtResultat;
                }
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.DateFinFiltreExercice1))
            {
                if (DateTime.TryParse(information.Value, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dtResultat))
                {
                    echPrestUI.CriteresExercice.DateFinExercice1 = dtResultat;
                }
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.DateDebutFiltreExercice2))
            {
                if (DateTime.TryParse(information.Value, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dtResultat))
                {
                    echPrestUI.CriteresExercice.DateDebutExercice2 = dtResultat;
                }
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.DateFinFiltreExercice2))
            {
                if (DateTime.TryParse(information.Value, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out dtResultat))
                {
                    echPrestUI.CriteresExercice.DateFinExercice2 = dtResultat;
                }
            }
            else if (string.Equals(information.Label, EchangeEnteteV13.EstDeclenchementClotureIndivDemande))
            {
                if (bool.TryParse(information.Value, out bResultat))
                {
                    echPrestUI.CriteresExercice.EstDeclenchementClotureClientCoche = bResultat;
                }
            }
            else
            {
                estTraite = false;
            }

            return estTraite;
        }

        /// <summary>
        /// Met à jour le libelle du type du journal pour chaque journal
        /// </summary>
        /// <param name="infos">Les informations d'entête déjà extraites</param>
        private static void MajLibelleTypeJournal(InfosEnteteFichierWWZ infos)
        {
            if (infos.ListeJournauxRecus != null)
            {
                foreach (JournalEchangesPrest journal in infos.ListeJournauxRecus)
                {
                    switch (journal.TypeJournal)
                    {
                        // The case labels must match the enum member names exactly as the sender
                        // writes them. Any other value, null included, is shown with the label for
                        // no type.
                        case "Aucun":
                            journal.TypeJournal = EnumHelper.GetResourceString(TypeJournal.Aucun);
                            break;
                        case "Achat":
                            journal.TypeJournal = EnumHelper.GetResourceString(TypeJournal.Achat);
                            break;
                        case "Vente":
                            journal.TypeJournal = EnumHelper.GetResourceString(TypeJournal.Vente);
                            break;
                        case "ANouveau":
                            journal.TypeJournal = EnumHelper.GetResourceString(TypeJournal.AN);
                            break;
                        case "Extourne":
                            journal.TypeJournal = EnumHelper.GetResourceString(TypeJournal.Extourne);
                            break;
                        case "ExtraComptable":
                            journal.TypeJournal = EnumHelper.GetResourceString(TypeJournal.ExtraComptable);
                            break;
                        case "OperationsDiverses":
                            journal.TypeJournal = EnumHelper.GetResourceString(TypeJournal.OD);
                            break;
                        case "Stocks":
                            journal.TypeJournal = EnumHelper.GetResourceString(TypeJournal.Stock);
                            break;
                        case "Tresorerie":
                            journal.TypeJournal = EnumHelper.GetResourceString(TypeJournal.Tresorerie);
                            break;
                        case "Situation":
                            journal.TypeJournal = EnumHelper.GetResourceString(TypeJournal.Situation);
                            break;
                        case "Caisse":
                            journal.TypeJournal = EnumHelper.GetResourceString(TypeJournal.Caisse);
                            break;
                        case "Cooperative":
                            journal.TypeJournal = EnumHelper.GetResourceString(TypeJournal.Cooperative);
                            break;
                        default:
                            journal.TypeJournal = EnumHelper.GetResourceString(TypeJournal.Aucun);
                            break;
                    } // fin switch
                } // fin boucle foreach
            }
        }

        /// <summary>
        /// Determine si l'enregistrement des preferences de sauvegarde sont acceptables avant de recevoir un echange prestataire
        /// </summary>
        /// <param name="preference">L'objet preference de sauvegarde</param>
        /// <param name="estEntrFactGCGI">Est-ce la compabilisation VM afin de bloquer en cas de mode gcgi</param>
        /// <returns>Oui si l'enregistrement est acceptable</returns>
        public static BusinessResult<bool> EstSauvegardePossibleAvantReceptionEchangePrest(CO_PrefSvg preference, bool estEntrFactGCGI)
        {
            var resultEnregistrementPreference = new BusinessResult<bool>();
            resultEnregistrementPreference.Value = false;
            if (preference != null)
            {
                // A missing preference counts as yes. Backup is refused whenever the GCGI
                // invoice-entry flag is set, and a null preference is also refused.
                if (!preference.SvgAvantReceptionEchgPrest.HasValue || preference.SvgAvantReceptionEchgPrest.Value)
                {
                    if (!estEntrFactGCGI)
                    {
                        resultEnregistrementPreference.Value = true;
                    }
                }
            }

            return resultEnregistrementPreference;
        }

        /// <summary>
        /// Valide la réception d'un Echange Prestataire si une déclaration TVA est à envoyer.
        /// On ne peut récupérer les TVA que si sélection écritures est passée à OUI, de même pour sélection de journaux.
        /// </summary>
        /// <param name="echangePrestUI">Objet UI avec les données de sélection.</param>
        /// <returns>OK ou KO</returns>
        public static bool ValiderReceptionDeclarationTVA(EchangesPrestUI echangePrestUI)
        {
            if (echangePrestUI.ModulesComplementaires.EstDeclarationsTVACoche == true)
            {
                // Receiving VAT returns needs entries selected, a chosen set of journals rather
                // than all of them, and no modification-date filter. Any one of these conditions
                // failing asks the user.
                if (echangePrestUI.CriteresSelectionFiltres.EstEcrituresSelectionne == false ||
                    echangePrestUI.CriteresSelectionFiltres.TypeSelectionJournaux == TypeSelectionJournaux.Tous ||
                    echangePrestUI.CriteresSelectionFiltres.DateDebutFiltre.HasValue || echangePrestUI.CriteresSelectionFiltres.DateFinFiltre.HasValue)
                {
                    // Sinon demander confirmation.
                    if (DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.ConfirmerReceptionDeclaration"), System.Windows.MessageBoxButton.YesNo) == System.Windows.MessageBoxResult.OK)
                    {
                        // On this answer the VAT returns are dropped and the import goes on
                        // without them. Any other answer stops the validation.
                        echangePrestUI.ModulesComplementaires.EstDeclarationsTVACoche = false;
                        echangePrestUI.ModulesComplementaires.ListeDeclarationTVA.Clear();
                    }
                    else
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        #endregion
    }
}

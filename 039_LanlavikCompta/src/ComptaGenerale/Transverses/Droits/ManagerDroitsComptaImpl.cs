/*
 * Computes which functionalities of the accounting application are enabled and pushes each result
 * into FunctionManagerHelper, keyed by functionality code. One lazily created instance owns a
 * lazily created object context, and both rights data providers are resolved from that context on
 * each access. MettreAJourDroit walks a functionality tree depth first and computes each node's
 * right from the stored rights, the parent's right and the licensed modules.
 * MettreAJourDroitsPartenaireEtIndivFAH turns off a common set of functionalities, then branches:
 * partner mode turns off a further set through MettreAJourDroitsModePartenaire, and individual FAH
 * mode applies its own restrictions.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.CFGIP.General.Rules;
using Lanlavik.ComponentModel;
using Lanlavik.Progiciel;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits
{
    public partial class ManagerDroitsComptaImpl : IManagerDroitsCompta
    {
        /// <summary>
        /// Single shared instance. It is built on the first read of Instance and kept for the rest
        /// of the process.
        /// </summary>
        private static ManagerDroitsComptaImpl _instance;
        /// <summary>
        /// Object context shared by both data provider properties. ContexteInstance creates it on
        /// first use, so both providers come from the same context.
        /// </summary>
        private IObjectProvider _contexteInstance;
        private List<Lanlavik.CFGIP.General.Parametres.Droits.Fonctionnalite> _arbreFonctionnaliteComplete;
        /// <summary>
        /// Specific rights manager, created together with the instance. Because it is readonly, the
        /// singleton keeps the same one for its whole lifetime.
        /// </summary>
        private readonly IManagerDroitsComptaSpecifique _managerDroitSpecifique = new ManagerDroitsComptaSpecifique();

        #region Constructeur(s)
        /// <summary>
        /// The constructor is private, so the only way to get an instance is the Instance property.
        /// </summary>
        private ManagerDroitsComptaImpl()
        {   
        }       
        #endregion

        #region Propriétés

        /// <summary>Singleton de la classe</summary>   
        public static ManagerDroitsComptaImpl Instance
        {
            get
            {
                // Double-checked creation. This outer test lets callers skip the lock once the
                // instance exists, which is every read after the first.
                if (_instance == null)
                {
                    lock (_instanceLock)
                    {
                        // Second test, inside the lock. Two threads can both pass the outer test
                        // while the field is still null. The one that enters the lock second finds
                        // an instance already built here and does not replace it.
                        if (_instance == null)
                        {
                            _instance = new ManagerDroitsComptaImpl();
                        }
                    }
                }

                return _instance;
            }
        }

        private IObjectProvider ContexteInstance
        {
            get
            {
                // Created once, with a null argument, and reused by every later call. The data
                // providers below are therefore resolved from the same context each time.
                if (_contexteInstance == null)
                {
                    _contexteInstance = new ObjectContext(null);
                }
                return _contexteInstance;
            }
        }

        /// <summary>retourne le droits data provider du CFGIP</summary>
        private Lanlavik.CFGIP.General.Parametres.Droits.DroitsDataProvider DroitsDataProviderCfgip
        {
            // Resolved from the shared context on every access rather than cached in a field,
            // using the provider's DefaultDescription as the lookup key.
            get { return this.ContexteInstance.InstanceFor<Lanlavik.CFGIP.General.Parametres.Droits.DroitsDataProvider>(Lanlavik.CFGIP.General.Parametres.Droits.DroitsDataProvider.DefaultDescription); }
        }
             
        /// <summary>retourne le droits data provider de la compta</summary>
        private DroitsComptaDataProvider DroitsComptaDataProvider
        {
            // Resolved in the same way as the CFGIP provider: from the same shared context, using
            // this provider's own DefaultDescription as the key.
            get { return this.ContexteInstance.InstanceFor<DroitsComptaDataProvider>(DroitsComptaDataProvider.DefaultDescription); }
        }
        #endregion

        #region methodes privees

        /// <summary>
        /// Applies rights to a list of sibling functionalities and to all their descendants.
        /// droitFonctionnaliteParente is the right already computed for the parent of this list.
        /// Example: called on [A] with true, where A has child B. A's right is computed (say false)
        /// and pushed under A.Code. B is then evaluated with false as its parent right.
        /// </summary>
        private static void MettreAJourDroit(List<Lanlavik.CFGIP.General.Parametres.Droits.Fonctionnalite> arbreFonctionnalites, List<Lanlavik.CFGIP.General.Parametres.Droits.Fonctionnalite> listeFonctionnalitesAvecDroitCorrespondantEnBase, bool droitFonctionnaliteParente)
        {
            // A null list returns without touching any right. This is what ends the recursion at
            // nodes whose Fonctionnalites is null.
            if (arbreFonctionnalites == null)
            {
                return;
            }

            foreach (Lanlavik.CFGIP.General.Parametres.Droits.Fonctionnalite fonctionnalite in arbreFonctionnalites)
            {
                // The installed licence modules are read from ClientContext.Current for every
                // node, so they take part in each decision alongside the stored rights and the
                // parent's right.
                bool droit = Lanlavik.Compta.ComptaGenerale.Transverses.Droits.DroitsRules.DetermineDroitFonctionnalite(fonctionnalite, listeFonctionnalitesAvecDroitCorrespondantEnBase, droitFonctionnaliteParente, ClientContext.Current.InstalledLicence.Modules);

                // The node's right is pushed before its children are visited, so every parent is
                // updated before any of its descendants.
                FunctionManagerHelper.MiseAJourFonction(fonctionnalite.Code, droit);

                // Recurses into the children with this node's computed right as their parent
                // right, so the parent's decision reaches the whole subtree.
                Lanlavik.Compta.ComptaGenerale.Transverses.Droits.ManagerDroitsComptaImpl.MettreAJourDroit(fonctionnalite.Fonctionnalites, listeFonctionnalitesAvecDroitCorrespondantEnBase, droit);
            }
        }

        #region Mode partenaire / INDIV FAH


        /// <summary>
        /// Mettre à jour les droits en mode partenaire et Indiv FAH detecté
        /// </summary>
        private static void MettreAJourDroitsPartenaireEtIndivFAH()
        {
            #region Edition

            // These calls run before the partner/individual branch at the end of the method, so
            // they apply in both partner mode and individual FAH mode.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.ResultatsEditionsComptables, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Revision.RevisionEditions, false);

            #endregion

            #region Resultats / Tableaux de bord
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.ResultatsEtatsFinanciersEtiquette, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.ResultatsEtatsFinanciers, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.ResultatsJuridique, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.ResultatsTraitementECR, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.Plaquettes, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.PlaquettesParametrage, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.PlaquettesExecution, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.ResultatsTableauxBord, false);
            // The partner-mode variant of the tiers dashboard is turned on only when the ordinary
            // tiers dashboard right is granted. This check comes before the call below that sets
            // the ordinary right to false.
            if (ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Resultats.ResultatsTableauxBordTiers))
            {
                FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.ResultatsTableauxBordTiersModePartenaire, true);
            }

            // The ordinary tiers dashboard is turned off in every case. Its partner-mode variant
            // was already decided just above.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.ResultatsTableauxBordTiers, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Divers.ConfigurerImprimante, false);
            #endregion

            #region Accès aux traitements dans le mode Partenaire

            // Grouped processing and task groups are disabled. This happens here, in the common
            // part of the method, not only in the partner branch.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.TraitementsGroupes, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.GroupesTaches, false);




            #endregion

            #region DemandesTravaux (module temporaire)
            // Every work-request functionality is turned off, including the ones reached from
            // outside a file and the workshop, office and station variants.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.DemandesTravaux.GroupesTachesSupportHorsDossier, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.DemandesTravaux, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.DemandesTravauxAtelier, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.DemandesTravauxBureau, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.DemandesTravauxPoste, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.DemandesTravaux.AtelierEditions, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.DemandesTravaux.ParametragePrioritesSites, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.DemandesTravaux.LancementTraitement, false);



            #endregion

            #region Dossier

            // Duplicating a file and batch processing over several files are turned off, along
            // with the online publication composite.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Utilitaires.UtilitairesHorsDossier.DuplicationDossier, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.MoulinetteDossiersLot, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.PublicationTortaliaLive, false);

            #endregion

            #region interfaces

            // Configurable interface setup and data integration from other software are disabled,
            // together with the generator-format input and output interfaces listed next.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Parametres.ParametrageInterfacesParametrables, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Parametres.IntegrationDonneesAutreLogiciel, false);

            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Interfaces.InterfaceEntreeFormatGenerateur, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Interfaces.InterfaceSortieFormatGenerateur, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Interfaces.InterfaceEntreeLiasseEdiTdfc, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Interfaces.InterfaceSortieFormatTvsExpert, false);



            #endregion

            #region Administration

            // The application preferences screen in administration is disabled.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Administration.AdministrationPreferencesApplication, false);

            #endregion

            #region liens sur CyneBex, isaneset tortalia et publication en ligne
            // Turns off the link parameters, the link itself, use of collaborative setup and the
            // dashboards composite.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Parametres.ParametresCynebexCompta, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Parametres.ParametresCynebexSynchro, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Liens.CynebexCompta, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Collaboratif.UtilisationParametrageCollaboratif, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.TableauxDeBord, false);
            #endregion

            #region Lancement etats financiers
            // Loan simulation, cash forecasting and budget forecast creation and printing are
            // disabled.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Emprunts.SimulationEmprunt, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.PrevisionsTresorerie, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.CreerModifierPrevisionsBudgetaires, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.ImprimerPrevisionsBudgetaires, false);

            #endregion

            #region Releves factures
            // Invoice statements are turned off here for both modes. The partner-mode method sets
            // the same code to false again.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.RelevesFactures, false);
            #endregion

            // The file notepad is disabled.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.BlocNotesDossier, false);

            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Interfaces.HistoriqueInterfaces, false);

            // The file maintenance utility is disabled, and just after it the button that launches
            // revision support.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Utilitaires.UtilitairesDossier.Isamaint, false);

            //Mantis 28066 : [Offre Premium 2016] - ISAREVISE - Support sucesseur - Disparition du bouton Lancer Isarevise
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Revision.LancerSupportIsarevise, false);

            // "Grisage des produits métiers EIC".
            DesactiverDroitProduitsEIC(false, false, false, false, false, false);

            // These three dashboard settings rights (cross-file setup, per-file setup and
            // validation date) are turned off after the EIC product rights.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Utilitaires.UtilitairesHorsDossier.TableauDeBordParametrageTransverse, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.TableauDeBordParametrageDossier, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Resultats.TableauDeBordDateValidation, false);

            //PBI 220785 - Forcage du droit sur les stats écritures
            MettreAJourDroitStatistiquesEcritures();

            //Mode partenaire
            if (EstPartenaire())
            {
                // Partner mode gets its extra restrictions here. The individual FAH branch below
                // is then skipped entirely.
                MettreAJourDroitsModePartenaire();
            }
            else
            {
                // Only individual mode combined with the FAH flag gets further changes. In any
                // other non-partner mode, the rights set above this branch are the only changes
                // this method makes.
                if (ApplicationHelper.ModeFonctionnement == Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.Individuel && ApplicationHelper.EstModeFAH)
                {
                    //Accroche SAAS
                    MettreAJourDroitsIndivFAH();

                    //PBI 259092 - PRESTATIONS FAH : SAAS ENTREPRISE -  AUTORISATION  D'ACCES A TORTALIA
                    var dossierResult = ServiceProviderHelper<IDossierService>.Instance.ChargerDossierParEntrepriseId
                    (
                        UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, 
                        NiveauContenuDossier.Entreprise
                    );

                    // The file is loaded by the company id from the default UI context, at the
                    // Entreprise content level. The comparison with false is made on a nullable
                    // result. A missing DossierEntreprise gives null, which is not equal to false,
                    // so these restrictions apply only when the company is explicitly marked as
                    // not billed. A failed load skips them too.
                    if (dossierResult.IsSuccessAndNotNull && dossierResult.Value.DossierEntreprise?.EstEntrepriseFacturee == false)
                    {
                        // Restrictions for a company that is not billed. They run after the
                        // individual FAH rights and before the financial statement launch check.
                        MettreAJourDroitsEntrepriseNonFacturante();
                    }

                    //PBI 210508 - Contrôle du droit pour lancer les états financier si c'est SAAS ou FAH
                    MettreAJourDroitLancementEtatFinancier();
                }
            }
        }


        /// <summary>
        /// Mettre à jour les droits en mode partenaire
        /// </summary>
        private static void MettreAJourDroitsModePartenaire()
        {
            #region droits pour les echanges avec le progiciels situé chez les clients
            // Called only from the partner branch, after the caller's common changes. These
            // disable saving, sending, uploading and deleting files, provider exchanges and every
            // transfer functionality.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.FicheEntrepriseClientAssocies, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.InitialisationDossierEtalon, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.Sauvegarde, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.SauvegarderDossier, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.EnvoyerDossierEmail, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.EnvoyerDossierEmailSupport, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.SauvegardeLotDossier, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.SauvegardeDossiersModifies, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.SauvegardeAutomatique, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.ParametrerSauvegarde, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.RemonterDossier, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.SupprimerDossier, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.EchangesPrestataires.EchangesPrestatairesEtiquette, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.EchangesPrestataires.EnvoyerEchangePrestataire, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.EchangesPrestataires.RecevoirEchangePrestataire, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.EchangesPrestataires.HistoriqueEchangesPrestataires, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.EchangesPrestataires.HistoriqueSynchronisations, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Transfert.WebTransfert, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Transfert.WebTransfertEnvoi, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Transfert.WebTransfertReception, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Transfert.WebTransfertReceptionSite, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Transfert.WebTransfertOutilsAdministration, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Transfert.SaisiesTransferts, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Transfert.ParamTransferts, false);
            // File status changes are turned off, both for a single file and in batch.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Utilitaires.UtilitairesHorsDossier.StatutDossier, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Utilitaires.UtilitairesHorsDossier.ChangementStatutLot, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Transfert.InitEmpDossier, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Transfert.ParamCommun, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Transfert.EnvoiTransfertPS, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Transfert.ReceptionTransfertPS, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Transfert.EnvoiTransfertPSAvecSupp, false);
            #endregion

            #region Clôtures

            // Closing, closing support, automatic reopening and the asset and stock reopening
            // composites are disabled.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Cloture.Cloturer, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Cloture.ClotureSupport, false);

            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Cloture.DeclotureAutomatique, false);

            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.DeclotureImmo, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.DeclotureStock, false);

            // Creating an earlier fiscal year and deleting the last fiscal year are disabled.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Cloture.CreationExerciceAnterieur, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Cloture.SuppressionDernierExercice, false);

            #endregion

            #region Harmonisation

            // Using or creating harmonisation settings is disabled, and so is each harmonisation
            // of accounts, journals, VAT codes and the two analytic kinds.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Harmonisation.UtilisationParametrageHarmonisation, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Harmonisation.CreationParametrageHarmonisation, false);

            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Harmonisation.HarmonisationComptes, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Harmonisation.HarmonisationJournaux, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Harmonisation.HarmonisationCodesTVA, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Harmonisation.HarmonisationActiAna, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Harmonisation.HarmonisationQteAna, false);

            #endregion

            #region Situations

            // Situation fiscal years and intermediate situations are turned off, along with the
            // activation wizard preferences and analytic support below.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Parametres.ExercicesSituations, false);
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Parametres.SituationsIntermediaires, false);

            #endregion

            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Preferences.PreferencesAssistantActivation, false);

            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Modules.Analytique.AnalytiqueSupport, false);

            #region support
            // Software support is disabled.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Divers.SupportLogiciel, false);
            #endregion

            #region Sécurité

            // Password management for files is disabled.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Dossier.GestionMotPasse, false);


            #endregion

            #region releves de factures
            // The caller has already set this same invoice statements code to false before calling
            // this method. The call here sets it to false again.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.RelevesFactures, false);
            #endregion

            #region Intégration Fichiers Dossier
            // File integration for a file is disabled, followed by the GEF link composite and two
            // third-party scanning interfaces.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Interfaces.IntegrationFichiersDossier, false);

            #endregion

            #region Lien GEF CF5962
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.LienGEFCF5962, false);
            #endregion

            #region Interface SageScanFact
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Interfaces.InterfaceSageScanfact, false);
            #endregion

            #region Interface Yooz QuadIMPORT
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Interfaces.InterfaceYooz, false);
            #endregion

            // This right is not forced off. It copies the external-user flag from the default UI
            // context, so it is true exactly when that context marks the current user as external.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.EstUtilisateurExterne, UIContextBase<EntreeComptaUIContext>.DefaultContext.EstUtilisateurExterne);

            // The chatbot right is addressed by the Id of its function object rather than through
            // IdentifiantsFonctionnalites.
            FunctionManagerHelper.MiseAJourFonction(Progiciel.Data.Troubleshoot.Chatbot.ChatBotFunctions.ChatBotAccessRightFunction.Id, false);

            // Entry support, the situation journal and the account-type change utility are
            // disabled.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Ecritures.EcrituresSupport, false);

            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Parametres.JournalSituation, false);

            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Utilitaires.UtilitairesDossier.UtilitaireModifierTypeCompte, false);

            // The dashboards composite was already set to false by the caller; this call sets it
            // to false again in partner mode.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.Composites.TableauxDeBord, false);

            // Forced off in partner mode like the rights above.
            FunctionManagerHelper.MiseAJourFonction(IdentifiantsFonctionnalites.TestGroup.Test, false);
        }
        #endregion
        #endregion
    }
}

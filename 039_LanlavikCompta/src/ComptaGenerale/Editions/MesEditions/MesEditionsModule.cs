/*
 * Drives the screen where a dossier's editions are arranged into chapters and launched. It loads a
 * customisation tree for the current target and keeps the selected edition's criteria in step with
 * EditionModule. Dates, entry class, extra-accounting and period situations live in one shared
 * FiltresEditionUI that is resent to EditionModule after each change. Static property handlers,
 * registered once in the static constructor, react to filter edits and reach the instance through
 * e.EntityView. OnInitialized must run first: it fixes the dates and the journal-based flags
 * before starting the tree load, which needs them to query generable états. Tree edits only set
 * EstSauvegardePossible; nothing reaches the service until one of the save paths runs.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules;
using Lanlavik.Compta.ComptaGenerale.Editions.MesEditions;
using Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Modales;
using Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.UIRules;
using Lanlavik.Compta.ComptaGenerale.Editions.MesEditions.Views;
using Lanlavik.Compta.ComptaGenerale.Editions.UIRules;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Modules;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.ComptaGenerale.Transverses;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.Common.DonneeParametrees;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Themes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using IdentifiantsFonctionnalitesCompta = Lanlavik.Compta.Common.IdentifiantsFonctionnalites;

namespace Lanlavik.Compta.ComptaGenerale.Editions.MesEditions
{
    /// <summary>
    /// Module représentant la zone de paramétrage pour la visibilité des éditions
    /// </summary>
    public class MesEditionsModule : UIItemModule<MesEditionsEtat, MesEditionsEtatView>, IEditionModule
    {
        #region Déclaration des propriétés de vue

        /// <summary>
        /// Déclare une propriété de vue du module.
        /// </summary>
        /// <typeparam name="T">Type de la valeur de la propriété.</typeparam>
        /// <param name="nom">Nom de la propriété.</param>
        /// <returns>La description de la propriété.</returns>
        private static ViewValueProperty<MesEditionsModule, T> RegisterProperty<T>(string nom)
        {
            // Each call builds a new descriptor. The static fields below call this once at type
            // load, so each property has one descriptor shared by every module instance.
            return new ViewValueProperty<MesEditionsModule, T>(nom);
        }

        /// <summary>
        /// Déclare une propriété de vue du module avec sa valeur par défaut.
        /// </summary>
        /// <typeparam name="T">Type de la valeur de la propriété.</typeparam>
        /// <param name="nom">Nom de la propriété.</param>
        /// <param name="valeurParDefaut">Valeur par défaut de la propriété.</param>
        /// <returns>La description de la propriété.</returns>
        private static ViewValueProperty<MesEditionsModule, T> RegisterProperty<T>(string nom, T valeurParDefaut)
        {
            // Used where the default must differ from default(T). DestinataireRightType starts
            // ReadOnly and CriteresVisibility starts Collapsed, so those controls stay locked or
            // hidden until a node is selected.
            return new ViewValueProperty<MesEditionsModule, T>(nom, valeurParDefaut);
        }

        /// <summary>
        /// Déclare une commande de vue du module.
        /// </summary>
        /// <param name="nom">Nom de la commande.</param>
        /// <param name="execution">Traitement de la commande.</param>
        /// <param name="autorisation">Contrôle de l'exécution possible (aucun si null).</param>
        /// <param name="declencheur">Déclencheur du contrôle de l'exécution possible (celui par défaut si null).</param>
        /// <returns>La description de la commande.</returns>
        private static ViewCommandProperty<MesEditionsModule> RegisterCommand(string nom,
            EventHandler<ViewCommandExecutedEventArgs<MesEditionsModule>> execution,
            EventHandler<ViewCommandCanExecuteEventArgs<MesEditionsModule>> autorisation = null,
            CanExecuteTrigger? declencheur = null)
        {
            // A null trigger selects the constructor without one, so the framework default
            // applies. ChangerParametrage, AfficherToutesEditions and SauvegarderPersonnalisation
            // take that path. Every other command passes CanExecuteTrigger.Explicit and depends on
            // Refresh calls such as those in ArbreModule_NoeudSelectionneChanged and the move
            // commands.
            return declencheur.HasValue
                ? new ViewCommandProperty<MesEditionsModule>(nom, execution, autorisation, declencheur.Value)
                : new ViewCommandProperty<MesEditionsModule>(nom, execution, autorisation);
        }

        #endregion

        #region Propriétés de l'entité

        /// <summary>
        ///  l'état de paramétrage des editions : personnalisé (true) ou client(false)
        /// </summary>
        public static readonly ViewValueProperty<MesEditionsModule, bool> EstParametrageClientProperty =
            RegisterProperty<bool>("EstParametrageClient");

        /// <summary>
        /// la date début choisie
        /// </summary>
        public static readonly ViewValueProperty<MesEditionsModule, DateTime?> DateDebutProperty =
            RegisterProperty<DateTime?>("DateDebut");

        /// <summary>
        /// la date fin choisie
        /// </summary>
        public static readonly ViewValueProperty<MesEditionsModule, DateTime?> DateFinProperty =
            RegisterProperty<DateTime?>("DateFin");

        /// <summary>
        /// l'ecriture (normale, extracomptable, gestion analytique) choisie
        /// </summary>
        public static readonly ViewValueProperty<MesEditionsModule, ComptaGenerale.Ecritures.Enumerations.ClasseEcriture> TypeEcritureProperty =
            RegisterProperty("TypeEcriture", default(ComptaGenerale.Ecritures.Enumerations.ClasseEcriture));

        /// <summary>
        /// le destinataire de l'édition (editeur, impression, ibookmanager, compta daly, excel)
        /// </summary>
        public static readonly ViewValueProperty<MesEditionsModule, DestinataireEdition> DestinataireProperty =
            RegisterProperty<DestinataireEdition>("Destinataire");

        /// <summary>
        /// Droit d'accès à la propriété d'entite destinataire
        /// </summary>
        public static readonly ViewValueProperty<MesEditionsModule, RightType> DestinataireRightTypeProperty =
            RegisterProperty("DestinataireRightType", RightType.ReadOnly);

        /// <summary>
        /// le booléen d'affichage de toutes les editions (masquees ou non)
        /// </summary>
        public static readonly ViewValueProperty<MesEditionsModule, bool> AfficherToutesEditionsProperty =
            RegisterProperty<bool>("AfficherToutesEditions");

        /// <summary>
        /// le booléen d'affichage du bouton Client
        /// </summary>
        public static readonly ViewValueProperty<MesEditionsModule, Visibility> VisibiliteBoutonClientProperty =
            RegisterProperty<Visibility>("VisibiliteBoutonClient");

        /// <summary>
        /// le booléen que l'on utilise pour choisir si on doit ou non créer le  dossier
        /// </summary>
        public static readonly ViewValueProperty<MesEditionsModule, bool?> EstDossierPersonnalisePourCibleCouranteProperty =
            RegisterProperty<bool?>("EstDossierPersonnalisePourCibleCourante");

        /// <summary>
        /// Droit d'accès à la propriété d'entite dates
        /// </summary>
        public static readonly ViewValueProperty<MesEditionsModule, RightType> DatesRightTypeProperty =
            RegisterProperty<RightType>("DatesRightType");

        /// <summary>
        /// Droit d'accès à la propriété d'entite typeEcriture
        /// </summary>
        public static readonly ViewValueProperty<MesEditionsModule, RightType> TypeEcritureRightTypeProperty =
            RegisterProperty<RightType>("TypeEcritureRightType");

        /// <summary>
        /// Droit d'accès à la propriété d'entite edition extracomptable
        /// </summary>
        public static readonly ViewValueProperty<MesEditionsModule, bool> EstEcritureExtraComptableProperty =
            RegisterProperty<bool>("EstEcritureExtraComptable", false);

        /// <summary>
        /// Droit d'accès à la propriété d'entite editionextracomptable
        /// </summary>
        public static readonly ViewValueProperty<MesEditionsModule, RightType> EcritureExtraComptableRightTypeProperty =
           RegisterProperty<RightType>("EcritureExtraComptableRightType");

        /// <summary>
        /// booléen pour savoir si l'on peut sauvegarder ou non
        /// </summary>
        public static readonly ViewValueProperty<MesEditionsModule, bool> EstSauvegardePossibleProperty =
           RegisterProperty<bool>("EstSauvegardePossible");

        /// <summary>
        /// Droit d'accès à la propriété d'entite critères
        /// </summary>
        public static readonly ViewValueProperty<MesEditionsModule, Visibility> CriteresVisibilityProperty =
           RegisterProperty<Visibility>("CriteresVisibility", Visibility.Collapsed);
        #endregion

        #region Propriétés de services

        /// <summary>
        /// La commande pour activer-desactiver le dossier personnalisé associé
        /// </summary>
        public static readonly ViewCommandProperty<MesEditionsModule> PersonnaliserListeCommandProperty =
            RegisterCommand("PersonnaliserListeCommand",
                PersonnaliserListeCommandProperty_Execute,
                PersonnaliserListeCommandProperty_CanExecute,
                CanExecuteTrigger.Explicit);

        /// <summary>
        /// La commande pour annuler la personnalisation en cours
        /// </summary>
        public static readonly ViewCommandProperty<MesEditionsModule> AnnulerPersonnalisationCommandProperty =
           RegisterCommand("AnnulerPersonnalisationCommand",
               AnnulerPersonnalisationCommandProperty_Execute,
               AnnulerPersonnalisationCommandProperty_CanExecute,
               CanExecuteTrigger.Explicit);

        /// <summary>
        /// La commande pour ajouter un sous chapitre
        /// </summary>
        public static readonly ViewCommandProperty<MesEditionsModule> AjouterChapitreCommandProperty =
            RegisterCommand("AjouterChapitreCommand",
                AjouterChapitreCommandProperty_Execute,
                AjouterChapitreCommandProperty_CanExecute,
                CanExecuteTrigger.Explicit);

        /// <summary>
        /// La commande pour ajouter une édition
        /// </summary>
        public static readonly ViewCommandProperty<MesEditionsModule> AjouterEditionCommandProperty =
            RegisterCommand("AjouterEditionCommand",
                AjouterEditionCommandProperty_Execute,
                AjouterEditionCommandProperty_CanExecute,
                CanExecuteTrigger.Explicit);

        /// <summary>
        /// La commande pour monter un chapitre ou une édition
        /// </summary>
        public static readonly ViewCommandProperty<MesEditionsModule> MonterCommandProperty =
            RegisterCommand("MonterCommand",
                MonterCommandProperty_Execute,
                MonterCommandProperty_CanExecute,
                CanExecuteTrigger.Explicit);

        /// <summary>
        /// La commande pour descendre un chapitre ou une édition
        /// </summary>
        public static readonly ViewCommandProperty<MesEditionsModule> DescendreCommandProperty =
            RegisterCommand("DescendreCommand",
                DescendreCommandProperty_Execute,
                DescendreCommandProperty_CanExecute,
                CanExecuteTrigger.Explicit);

        /// <summary>
        /// La commande pour supprimer un chapitre ou une édition
        /// </summary>
        public static readonly ViewCommandProperty<MesEditionsModule> SupprimerCommandProperty =
            RegisterCommand("SupprimerCommand",
                SupprimerCommandProperty_Execute,
                SupprimerCommandProperty_CanExecute,
                CanExecuteTrigger.Explicit);

        /// <summary>
        /// La commande pour modifier un chapitre ou une édition
        /// </summary>
        public static readonly ViewCommandProperty<MesEditionsModule> ModifierCommandProperty =
            RegisterCommand("ModifierCommand",
                ModifierCommandProperty_Execute,
                ModifierCommandProperty_CanExecute,
                CanExecuteTrigger.Explicit);

        /// <summary>
        /// La commande pour dupliquer le paramétrage comptable associé au dossier
        /// </summary>
        public static readonly ViewCommandProperty<MesEditionsModule> DupliquerParametrageComptableCommandProperty =
           RegisterCommand("DupliquerParametrageComptableCommand",
               DupliquerParametrageComptableCommandProperty_Execute,
               DupliquerParametrageComptableCommandProperty_CanExecute,
               CanExecuteTrigger.Explicit);

        /// <summary>
        /// La commande pour dupliquer le paramétrage comptable provenant d'un autre dossier
        /// </summary>
        public static readonly ViewCommandProperty<MesEditionsModule> CopieAutreDossierCommandProperty =
           RegisterCommand("CopieAutreDossierCommand",
               CopieAutreDossierCommandProperty_Execute,
               CopieAutreDossierCommandProperty_CanExecute,
               CanExecuteTrigger.Explicit);

        /// <summary>
        /// La commande pour changer de paramétrage
        /// </summary>
        public static readonly ViewCommandProperty<MesEditionsModule> ChangerParametrageCommandProperty =
           RegisterCommand("ChangerParametrageCommand", ChangerParametrageCommandProperty_Execute);
        
        /// <summary>
        /// La commande pour afficher toutes les editions meme les masquees
        /// </summary>
        public static readonly ViewCommandProperty<MesEditionsModule> AfficherToutesEditionsCommandProperty =
          RegisterCommand("AfficherToutesEditionsCommand",
              AfficherToutesEditionsCommandProperty_Execute);

        /// <summary>
        /// La commande pour accéder à la sélection de période en cliquant sur la zone de texte
        /// </summary>
        public static readonly ViewCommandProperty<MesEditionsModule> LookupPeriodeCommandProperty =
         RegisterCommand("LookupPeriodeCommand",
             LookupPeriodeCommandProperty_Execute,
             LookupPeriodeCommandeProperty_CanExecute,
             CanExecuteTrigger.Explicit);

        /// <summary>
        /// La commande pour sauvegarder les modifications apportées aux critères
        /// </summary>
        public static readonly ViewCommandProperty<MesEditionsModule> SauvegarderPersonnalisationCommandProperty =
          RegisterCommand("SauvegarderPersonnalisationCommand",
              SauvegarderPersonnalisationCommandProperty_Execute,
              SauvegarderPersonnalisationCommandProperty_CanExecute);
        #endregion

        /// <summary>
        /// Constructeur statique : abonnement aux changements des propriétés
        /// </summary>
        static MesEditionsModule()
        {
            // The handlers are static and registered once for the type, not per instance. They
            // hold no module state and reach the module whose property changed through
            // e.EntityView.
            AfficherToutesEditionsProperty.Changed += AfficherToutesEditionsProperty_Changed;
            EstEcritureExtraComptableProperty.Changed += EstEcritureExtraComptableProperty_Changed;
            TypeEcritureProperty.Changed += TypeEcritureProperty_Changed;
            DateDebutProperty.Changed += DateDebutProperty_Changed;
            DateFinProperty.Changed += DateFinProperty_Changed;
            // Changing handlers run before a new date is stored and only check edits made by the
            // user (PropertyChangeTrigger.ByUI). Dates assigned from code, as in OnInitialized or
            // MettreAJourPeriodesFiltre, skip the exercise and ordering checks but still reach the
            // Changed handlers above.
            DateDebutProperty.Changing += DateDebutProperty_Changing;
            DateFinProperty.Changing += DateFinProperty_Changing;
        }

        /// <summary>
        /// One context holder for the module's lifetime. InitialiserContexte returns an IDisposable
        /// that scopes the working context. ChargerListeEtatsGenerables and ChargerCriteres hold
        /// that scope only for the length of their using block.
        /// </summary>
        private readonly UtiliserValeursClient _utiliserDonneesParametrees = UtiliserValeursClient.Creer();

        /// <summary>
        /// Backing fields for lazily resolved collaborators. Each property fills its field on first
        /// read and reuses it afterwards.
        /// </summary>
        private PeriodeDataProvider _periodeDataProvider;
        private Periodes.Exercices.ExerciceDataProvider _exerciceDataProvider;
        /// <summary>
        /// Cached working periods. The period-selection modal and the DateDebut/DateFin Changed
        /// handlers work on these same objects, so this list is the module's live period selection.
        /// </summary>
        private List<PeriodeTravail> _listePeriodesTravail;
        private ContextDossierCourant _contextDossier;
        private EditionModule _editionModule;
        private MesEditionsArbreModule _arbreModule;
        /// <summary>
        /// One filter object shared by every handler that edits dates, entry class,
        /// extra-accounting or period situations. After each change the same object is passed again
        /// to EditionModule.MettreAJourFiltre.
        /// </summary>
        private FiltresEditionUI _filtreEditionPourMoteur;
        /// <summary>
        /// Stays null until a read succeeds. A failed read leaves it null, so the next access tries
        /// again.
        /// </summary>
        private Lanlavik.CFGIP.General.Tiers.Dossier _dossierCFGIP;

        /// <summary>
        /// Constructeur
        /// </summary>
        public MesEditionsModule()
        {
            // Reading ArbreModule here creates the tree module through InstanceFor. The
            // subscriptions below therefore attach to the same instance that OnInitialized later
            // initialises.
            ArbreModule.NoeudSelectionneChanged +=
                ArbreModule_NoeudSelectionneChanged;

            // These handlers hold the customisation's service reads and writes. The module reaches
            // them through ArbreModule.Manager rather than calling them directly.
            ArbreModule.Manager.LoadExecuted += ManagerArbreModule_LoadExecuted;
            ArbreModule.Manager.SaveExecuted += ManagerArbreModule_SaveExecuted;

            // The descriptors are reached through the view types, not through one particular view,
            // so the handlers apply to each view they initialise. Both handlers return early for
            // the SetValues trigger.
            MesEditionsNoeudArbreUIView.MesEditionsNoeudArbreUIViewInstance.Initialized +=
                MesEditionsNoeudArbreUIViewInstance_Initialized;

            MesEditionsEtatView.MesEditionsEtatViewInstance.Initialized +=
                MesEditionsEtatViewInstance_Initialized;

            // Lets this module veto a launch: the handler sets e.Continue to false to refuse it.
            EditionModule.PreviewLancementEdition +=
                EditionModule_PreviewLancementEdition;

            // Any change of a state view's GEEtat is relayed as this module's GEEtatChanged event.
            MesEditionsEtatView.GEEtatProperty.Changed += GEEtatProperty_Changed;
        }

        /// <summary>
        /// Raises GEEtatChanged with the état view, not the module, as sender. Nothing is raised
        /// while there are no subscribers.
        /// </summary>
        void GEEtatProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<MesEditionsEtat, MesEditionsEtatView, Etat> e)
        {
            if (GEEtatChanged != null)
            {
                GEEtatChanged(e.EntityView, new EventArgs());
            }
        }

        /// <summary>
        /// Validates a launch in stages, each running only if the previous one let it continue. The
        /// stages are: a complete état key, the visa check against DateFin, the entry-class check
        /// when management journals exist, a Yes/No warning when too few periods are selected, and
        /// finally the état's visibility conditions evaluated against the CFGIP dossier. Any stage
        /// can set e.Continue to false and stop the launch.
        /// </summary>
        private void EditionModule_PreviewLancementEdition(object sender, PreviewLancementEditionEventArgs e)
        {
            // A null current item, or one without a full key (code, type and perimeter), means a
            // chapter or nothing is selected. The launch is then refused with a mandatory-data
            // error.
            if (CurrentItem == null
                || !CurrentItem.PossedeCleEtatComplete())
            {
                this.CheckBusinessError(
                    COBusinessErrorKinds.DonneeObligatoire,
                    "ComptaGenerale.Editions.MesEditions.MesEditionsForm.GenerationImpossibleAucuneEdition");
                e.Continue = false;
                return;
            }
            // Both checks merge into one result, so the user sees their messages together and a
            // failure in either refuses the launch.
            BusinessResult br = new BusinessResult();
            br.Merge(MesEditionsUIRules.VerifierVisaGEEtat(ContextDossier.DossierCourant.Id, CurrentItem.GEEtat, DateFin, InstanceFor<PeriodeDataProvider>()));
            if (ExisteJournalGestion)
            {
                br.Merge(MesEditionsUIRules.VerifierClasseEditionGEEtat(CurrentItem.GEEtat, TypeEcriture));
            }
            e.Continue = CheckBusinessResult(br);
            if (e.Continue)
            {
                // Period example: N is always counted, and N-1 and N-2 add one each when selected.
                // With NbAnnees = 3 and only N-1 active, 2 periods are proposed; 2 < 3, so the
                // user is asked and only Yes lets the launch continue. Without NbAnnees there is
                // no check.
                if (CurrentItem.GEEtat.Version.NbAnnees.HasValue)
                {
                    int nbPeriodesProposees = 1;
                    if (FiltreEditionPourMoteur.EstNMoinsUnSelectionne)
                    {
                        nbPeriodesProposees++;
                    }
                    if (FiltreEditionPourMoteur.EstNMoinsDeuxSelectionne)
                    {
                        nbPeriodesProposees++;
                    }
                    if (nbPeriodesProposees < CurrentItem.GEEtat.Version.NbAnnees.Value)
                    {
                        e.Continue = DialogBox.ShowMessage(
                            "ComptaGenerale.Editions.MesEditions.MesEditionsForm.AvertissementNbPeriodes",
                            MessageBoxButton.YesNo,
                            CurrentItem.GEEtat.Version.NbAnnees.Value,
                            nbPeriodesProposees) == MessageBoxResult.Yes;
                    }
                }
            }
            // Visibility conditions are evaluated only when the état's version defines some. They
            // need the CFGIP dossier; when it cannot be read, e.Continue is set to false without a
            // dedicated message.
            if (e.Continue && !CurrentItem.GEEtat.Version.ListeConditionVisibilite.IsNullOrEmpty())
            {
                if (DossierCFGIP != null)
                {
                    // The context here is built from the current filter together with the selected
                    // GEEtat. ConstruireContexteTravail passes no état, so the conditions see a
                    // context the generable-list query does not.
                    FiltresEdition filtresEdition =
                        Editions.UIRules.EditionsUIRules.FiltreEditionUIVersFiltreEdition(FiltreEditionPourMoteur);
                    ContexteTravailEdition contexte = Editions.UIRules.EditionsUIRules.ConstruireEntiteContexteTravailEdition(CurrentItem.GEEtat, null, Editions.UIRules.EditionsUIRules.FiltreEditionUIVersFiltreEdition(FiltreEditionPourMoteur));

                    // If initialising the parametrised-data context fails, the merged result fails
                    // its check and the conditions are never evaluated.
                    br.Merge(_utiliserDonneesParametrees.InitialiserContexte(MoteurEditionComptaRules.TransformerFiltresEditionEnContexteTravail(filtresEdition, contexte)));
                    e.Continue = CheckBusinessResult(br);
                    if (e.Continue)
                    {
                        var br2 = Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatRules.EstConditionValide(
                            CurrentItem.GEEtat.Version.ListeConditionVisibilite,
                            new Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FournFiltreEvolueCptaManager(),
                            new Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FournisseurDictionnaireManager(this),
                            DossierCFGIP.Id,
                            DossierCFGIP.Entreprise,
                            ApplicationHelper.ModeFonctionnement,
                            _utiliserDonneesParametrees);
                        // br2 must be checked before its Value is read; a failed evaluation refuses
                        // the launch.
                        if (CheckBusinessResult(br2))
                        {
                            // The condition evaluation's value becomes the launch decision.
                            e.Continue = br2.Value;
                            if (!e.Continue)
                            {
                                this.CheckBusinessError(
                                    COBusinessErrorKinds.DonneeObligatoire,
                                    "ComptaGenerale.Editions.MesEditions.MesEditionsForm.GenerationImpossibleConditionNonRespectee");
                                return;
                            }
                        }
                        else
                        {
                            e.Continue = false;
                        }
                    }
                }
                else
                {
                    e.Continue = false;
                }
            }
        }

        /// <summary>
        /// Resolves the Etat definition of a state view when it is initialised by any trigger other
        /// than SetValues. It first looks in the generable list, matching code, type and perimeter,
        /// and falls back to the streaming service when the état is absent there. GEEtat ends up
        /// null when the key is incomplete, the generable list cannot be loaded, or the direct load
        /// fails.
        /// </summary>
        private void MesEditionsEtatViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<MesEditionsEtat, MesEditionsEtatView> e)
        {
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
            {
                return;
            }
            Etat etatCourant = null;
            if (e.EntityView.PossedeCleEtatComplete())
            {
                // A full service query runs on each initialisation; see
                // ChargerListeEtatsGenerables.
                List<Etat> etatGenerables = ChargerListeEtatsGenerables();
                if (etatGenerables != null)
                {
                    etatCourant = etatGenerables.Find(etatCache => string.Equals(etatCache.Code, e.EntityView.EtatCode)
                                                              && etatCache.TypeEtat == e.EntityView.TypeEtat.Value
                                                              && GuidHelper.IsEqual(etatCache.PerimetreId, e.EntityView.PerimetreId));
                    if (etatCourant == null)
                    {
                        // The direct load targets the current dossier. EstDossierTest is true only
                        // for an enterprise dossier flagged as test, and a null flag counts as
                        // false.
                        ParametresChargementEtat param = new ParametresChargementEtat
                                                            {
                                                                DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                                                                EstDossierTest = ContextDossier.DossierCourant.EstEntreprise && (ContextDossier.DossierCourant.DossierEntreprise.EstDossierDeTest ?? false),
                                                                TypeEtat = e.EntityView.TypeEtat.Value,
                                                                EtatCode = e.EntityView.EtatCode,
                                                                PerimetreId = e.EntityView.PerimetreId.Value,
                                                            };
                        // The streaming service is released in finally, so it is freed whether the
                        // load succeeds, fails its check or throws.
                        IGEEtatStreamingService service = ServiceProviderHelper<IGEEtatStreamingService>.Instance;
                        try
                        {
                            using (var response = service.ChargerEtat(param))
                            {
                                if (e.EntityView.CheckBusinessResult(response.Br))
                                {
                                    etatCourant = response.Etat;
                                    response.Br.AddError(
                                        COBusinessErrorKinds.DonneeObligatoire,
                                        "ComptaGenerale.Editions.MesEditions.MesEditionsForm.GenerationImpossibleConditionNonRespectee");
                                    e.EntityView.CheckBusinessResult(response.Br);
                                }
                            }
                        }
                        finally
                        {
                            ServiceStreamingHelper.LibererServiceStreaming(service);
                        }
                    }
                }
            }
            // Assigning GEEtat fires GEEtatProperty_Changed, which relays it as GEEtatChanged. The
            // null case is assigned too.
            e.EntityView.GEEtat = etatCourant;
        }


        /// <summary>
        /// New tree nodes take the module's current show-all mode and personalisation state, so
        /// they match the nodes already loaded.
        /// </summary>
        private void MesEditionsNoeudArbreUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<MesEditionsNoeudArbreUI, MesEditionsNoeudArbreUIView> e)
        {
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
            {
                return;
            }
            e.EntityView.EstAffichageForce = AfficherToutesEditions;
            e.EntityView.EstDansDossierPersonnalise = EstDossierPersonnalisePourCibleCourante.Value;
        }

        /// <summary>
        /// Evénement levé lors du changement du noeud sélectionné dans l'arbre
        /// </summary>
        /// <param name="sender">L'expéditeur</param>
        /// <param name="e">Les arguments</param>
        private void ArbreModule_NoeudSelectionneChanged(object sender, NoeudSelectionneChangedEventArgs<MesEditionsNoeudArbreUIView> e)
        {
            // Order matters here. The old état's unsaved criteria are discarded first, then the
            // manager's current item moves to the new node, and only then are rights and criteria
            // computed, because ModifierRightTypeFiltre and ChargerCriteres read CurrentItem.
            MesEditionsNoeudArbreUIView nouveauNoeud = e.NewValue;
            MesEditionsNoeudArbreUIView ancienNoeud = e.OldValue;
            if (ancienNoeud != null
                && ancienNoeud.EstEtat.HasValue
                && ancienNoeud.EstEtat.Value
                && EditionModule.TypeEditionCourant != null)
            {
                // Leaving an état node drops its criteria edits that were not stored; they are not
                // carried over to the next selection.
                EditionModule.TypeEditionCourant.AnnulerModificationsCriteres();
            }

            if (nouveauNoeud != null)
            {
                // On an état node, its entity becomes CurrentItem and the filter controls become
                // editable, subject to journal and period rules. Its criteria are then loaded into
                // the edition module and the criteria area is shown.
                if (nouveauNoeud.EstEtat.HasValue && nouveauNoeud.EstEtat.Value)
                {
                    Manager.MoveCurrentTo(nouveauNoeud.Etat.Entity);
                    ModifierRightTypeFiltre(RightType.Update);
                    ChargerCriteres();
                    CriteresVisibility = Visibility.Visible;
                    if (nouveauNoeud.Etat.GEEtat != null)
                    {
                        // Setting EstEcritureExtraComptable runs its Changed handler, which pushes
                        // the flag into the shared filter and EditionModule.
                        EstEcritureExtraComptable = nouveauNoeud.Etat.GEEtat.Version.EstExtraComptable;
                        EditionModule.ParametresRendu.Qualite = nouveauNoeud.Etat.GEEtat.Version.QualiteImpressionDefaut;
                        ParametresRenduEditionUIRules.MettreAJourCopiePDF(nouveauNoeud.Etat.GEEtat, EditionModule.ParametresRendu);
                    }
                }
                else
                {
                    // On a chapter node, the filters are locked and a blank MesEditionsEtat
                    // becomes current. The launch guard then finds no complete key and refuses any
                    // launch.
                    ModifierRightTypeFiltre(RightType.ReadOnly);
                    CriteresVisibility = Visibility.Collapsed;
                    Manager.MoveCurrentTo(new MesEditionsEtat());
                }

                // Rendering quality is editable only when the node is explicitly generable; a null
                // flag counts as not generable.
                if (nouveauNoeud.EstGenerable.HasValue && nouveauNoeud.EstGenerable.Value)
                {
                    EditionModule.ParametresRendu.QualiteUIControlRightType = RightType.Update;
                }
                else
                {
                    EditionModule.ParametresRendu.QualiteUIControlRightType = RightType.ReadOnly;
                }
            }
            else
            {
                // A cleared selection only hides the criteria; CurrentItem and the rights keep
                // their previous values.
                CriteresVisibility = Visibility.Collapsed;
            }

            // These commands are registered with CanExecuteTrigger.Explicit and their availability
            // depends on the selected node, so they are refreshed after every selection change.
            MonterCommand.Refresh();
            DescendreCommand.Refresh();
            ModifierCommand.Refresh();
            SupprimerCommand.Refresh();
            AjouterEditionCommand.Refresh();
            LookupPeriodeCommand.Refresh();
        }

        /// <summary>
        /// Resolved on first use and cached. The launch check and
        /// InitialiserPeriodesTravailPourFiltres call InstanceFor&lt;PeriodeDataProvider&gt;
        /// directly instead.
        /// </summary>
        private PeriodeDataProvider PeriodeDataProvider
        {
            get
            {
                if (_periodeDataProvider == null)
                {
                    _periodeDataProvider = InstanceFor<PeriodeDataProvider>();
                }
                return _periodeDataProvider;
            }
        }

        /// <summary>
        /// Used by the period helpers and by the static date Changing handlers, which reach it
        /// through e.EntityView.
        /// </summary>
        private Periodes.Exercices.ExerciceDataProvider ExerciceDataProvider
        {
            get
            {
                if (_exerciceDataProvider == null)
                {
                    _exerciceDataProvider = InstanceFor<Periodes.Exercices.ExerciceDataProvider>();
                }
                return _exerciceDataProvider;
            }
        }

        /// <summary>
        /// Liste des périodes de travail
        /// </summary>
        protected List<PeriodeTravail> ListePeriodesTravail
        {
            get
            {
                // Loads the dossier's working periods on first read. A failed load or a null value
                // leaves the cache as the empty list created first, so Find and HasElement callers
                // get an empty result. The load is not retried later.
                if (_listePeriodesTravail == null)
                {
                    _listePeriodesTravail = new List<PeriodeTravail>();
                    BusinessResult<List<PeriodeTravail>> br = InstanceFor<Periodes.PeriodesTravail.PeriodeTravailDataProvider>().ChargerListePeriodeTravail(ContextDossier.DossierCourant.Id);
                    if (CheckBusinessResult(br) && br.Value != null)
                    {
                        _listePeriodesTravail = br.Value.DeepCopy();
                    }
                }
                return _listePeriodesTravail;
            }
        }

        /// <summary>
        /// accés contexte dossier
        /// </summary>
        public ContextDossierCourant ContextDossier
        {
            get
            {
                // Resolved on first access and reused; nearly every service call in this module
                // takes the dossier id from DossierCourant here.
                if (_contextDossier == null)
                {
                    _contextDossier = InstanceFor<ContextDossierCourant>();
                }
                return _contextDossier;
            }
        }

        /// <summary>
        /// accés module d'édition
        /// </summary>
        public EditionModule EditionModule
        {
            get
            {
                if (_editionModule == null)
                {
                    // The two flags on EditionModule are set only here, when the instance is first
                    // obtained, so they are in place before any other member of this module uses
                    // it.
                    _editionModule = InstanceFor<EditionModule>();

                    _editionModule.MajCacheEtat = false;
                    _editionModule.EstSelectionEtatUIControlUtilise = false;
                }
                return _editionModule;
            }
        }

        /// <summary>
        /// accés au module d'arbre
        /// </summary>
        public MesEditionsArbreModule ArbreModule
        {
            get
            {
                // Resolved on first access; the constructor's first read creates it.
                if (_arbreModule == null)
                {
                    _arbreModule = InstanceFor<MesEditionsArbreModule>();
                }
                return _arbreModule;
            }
        }

        /// <summary>
        /// Set by ValoriserDroitsFiltre from the dossier's journals. When true,
        /// ChargerListeEtatsGenerables asks for management états, the entry-class control opens on
        /// état nodes, and the launch adds the entry-class check.
        /// </summary>
        private bool ExisteJournalGestion
        {
            get;
            set;
        }

        /// <summary>
        /// Set together with ExisteJournalGestion; it only opens the extra-accounting control in
        /// ModifierRightTypeFiltre.
        /// </summary>
        private bool ExisteJournalExtraComptable
        {
            get;
            set;
        }
        
        /// <summary>
        /// Set to true by ValoriserExerciceAssociePeriodeP when period P resolves to a situation,
        /// and to false when P has free dates. While it is true, ModifierRightTypeFiltre keeps the
        /// date controls read-only even on an état node.
        /// </summary>
        private bool EstPeriodePSituation
        {
            get;
            set;
        }

        private FiltresEditionUI FiltreEditionPourMoteur
        {
            get
            {
                // Created on first use and then shared. Because the same object is passed to
                // EditionModule each time, every filter edit accumulates on it.
                if (_filtreEditionPourMoteur == null)
                {
                    _filtreEditionPourMoteur = new FiltresEditionUI();
                }
                return _filtreEditionPourMoteur;
            }
        }

        /// <summary>
        /// Dossier CFGIP utilisé au niveau du moteur pour appliquer le contexte de travail
        /// </summary>
        private Lanlavik.CFGIP.General.Tiers.Dossier DossierCFGIP
        {
            get
            {
                if (_dossierCFGIP == null)
                {
                    // The CFGIP dossier is looked up by the current dossier's code, not by its id.
                    // Only a successful, non-null result is cached.
                    BusinessResult<Lanlavik.CFGIP.General.Tiers.Dossier> reponse =
                        ServiceProviderHelper<Lanlavik.CFGIP.General.Tiers.IDossierService>.Instance.LireDosssierParCode(ContextDossier.DossierCourant.Code);
                    if (reponse.IsSuccess && reponse.Value != null)
                    {
                        _dossierCFGIP = reponse.Value;
                    }
                }
                return _dossierCFGIP;
            }
        }

        #region IModule

        /// <summary>
        /// Exécute les méthodes de chargement des données pour les proxys de CEG
        /// </summary>
        public override void OnInitialized()
        {
            // Order matters in this method. The provider mapping for external users comes before
            // ListePeriodesTravail is first read, and the dates are set before the filter copies
            // DateDebut.Value and DateFin.Value. The journal flags are also set before the tree
            // load that queries generable états, which
            // InitialiserVisibiliteBoutonClientEtEstParametrageClient starts last.
            if (UIContextBase<EntreeComptaUIContext>.GetContext(this).EstUtilisateurExterne)
            {
                // For an external user, the working-period provider description is mapped to the
                // collaborative one. This runs before the first read of ListePeriodesTravail, so
                // that read goes through the mapping.
                TranslateFor(Periodes.PeriodesTravail.PeriodeTravailDataProvider.Description, Periodes.PeriodesTravail.PeriodeTravailCollaboratifDataProvider.Description);
            }

            EditionModule.InitializeModuleOwner(this);

            ArbreModule.InitializeModuleOwner(this);

            // With working periods, the dates come from period P and the N-1/N-2 fields are
            // filled; without any, the dossier's default exercise bounds are used. Either way
            // DateDebut and DateFin are assigned, and their Changed handlers already push the
            // dates into the filter.
            if (ListePeriodesTravail.HasElement())
            {
                MettreAJourPeriodesFiltre(ListePeriodesTravail);
            }
            else
            {
                DateDebut = ContextDossier.DateDebutExerciceParDefaut;
                DateFin = ContextDossier.DateFinExerciceParDefaut;
            }

            #region Attribution des propriétés de droits
            // Ribbon quality, PDF copy and filter controls start read-only. ValoriserDroitsFiltre,
            // run later in this method, may still open the entry-class and extra-accounting
            // controls when matching journals exist.
            ModifierRightTypesQualiteUIControlRubanEdition(RightType.ReadOnly);
            ModifierRightTypeFiltre(RightType.ReadOnly);
            #endregion

            FiltreEditionPourMoteur.DomaineId = ClientContext.Current.DomainId;
            FiltreEditionPourMoteur.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
            // DateDebut.Value and DateFin.Value expect one of the branches above to have set both
            // dates.
            FiltreEditionPourMoteur.DateDebutN = DateDebut.Value;
            FiltreEditionPourMoteur.DateFinN = DateFin.Value;
            FiltreEditionPourMoteur.ClasseEcriture = EditionsRules.DonnerClasseEcritureEtatEnFonctionSaisieClasseEcriture(TypeEcriture);
            FiltreEditionPourMoteur.GestionExtraComptable = EstEcritureExtraComptable;

            // Runs after MettreAJourPeriodesFiltre, so its SituationP1Id and SituationP2Id values
            // are the ones sent to EditionModule below.
            InitialiserPeriodesTravailPourFiltres();

            EditionModule.MettreAJourFiltre(FiltreEditionPourMoteur);

            // Étalon dossiers start with every edition shown; the Changed handler copies the value
            // into the nodes already loaded.
            AfficherToutesEditions = ContextDossier.EstDossierEtalon;

            // Runs last because it loads the journals, sets the management and extra-accounting
            // flags, and then starts the tree load that depends on them.
            InitialiserVisibiliteBoutonClientEtEstParametrageClient();
        }

        /// <summary>
        /// Fills the filter's situation ids for the P+1 and P+2 working periods. An id is kept only
        /// when that working period points to a period that loads and is a situation. Every other
        /// case, including a missing working period, gives Guid.Empty.
        /// </summary>
        private void InitialiserPeriodesTravailPourFiltres()
        {
            Periodes.PeriodesTravail.PeriodeTravail ptTravailE = ListePeriodesTravail.Find(p => p.TypePeriodeTravail == Periodes.Enumerations.TypePeriodeTravail.PeriodePlusUn);
            Periode periodeAssocieePeriodeE = null;
            // The lifted expression is true only when the working period exists and has a
            // non-empty PeriodeId. A null working period yields null, which ?? false turns into
            // false.
            if (!ptTravailE?.PeriodeId.IsNullOrEmpty() ?? false)
            {
                BusinessResult<Periode> br3 = InstanceFor<PeriodeDataProvider>().ChargerPeriodeParId(ContextDossier.DossierCourant.Id, ptTravailE.PeriodeId.Value);
                if (CheckBusinessResult(br3))
                {
                    periodeAssocieePeriodeE = br3.Value;
                }
            }

            Periodes.PeriodesTravail.PeriodeTravail ptTravailP = ListePeriodesTravail.Find(p => p.TypePeriodeTravail == Periodes.Enumerations.TypePeriodeTravail.PeriodePlusDeux);
            Periode periodeAssocieePeriodeP = null;
            if (!ptTravailP?.PeriodeId.IsNullOrEmpty() ?? false)
            {
                BusinessResult<Periode> br3 = InstanceFor<PeriodeDataProvider>().ChargerPeriodeParId(ContextDossier.DossierCourant.Id, ptTravailP.PeriodeId.Value);
                if (CheckBusinessResult(br3))
                {
                    periodeAssocieePeriodeP = br3.Value;
                }
            }

            // Example: if P+1 points to a situation period, SituationP1Id is that period's Id. If
            // P+1 points to an ordinary period or fails to load, it is Guid.Empty.
            FiltreEditionPourMoteur.SituationP1Id = periodeAssocieePeriodeE?.EstSituation == true ? periodeAssocieePeriodeE.Id : Guid.Empty;
            FiltreEditionPourMoteur.SituationP2Id = periodeAssocieePeriodeP?.EstSituation == true ? periodeAssocieePeriodeP.Id : Guid.Empty;
        }

        /// <summary>
        /// Sets the journal-based rights, the Client button visibility and the personalisation
        /// target, then starts the tree load. If the journal query fails, none of this happens and
        /// the tree is not loaded.
        /// </summary>
        private void InitialiserVisibiliteBoutonClientEtEstParametrageClient()
        {
            BusinessResult<IEnumerable<Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Journal>> br = ChargerJournauxDossier();
            if (CheckBusinessResult(br))
            {
                ValoriserDroitsFiltre(br.Value);

                // A collaborator is known when its id is non-empty. The Client button is shown
                // only in collaborative mode with such a collaborator.
                bool exetPossible = !UIContextBase<EntreeComptaUIContext>.DefaultContext.IdCollaborateur.IsNullOrEmpty();
                if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Collaboratif && exetPossible)
                {
                    VisibiliteBoutonClient = Visibility.Visible;
                }
                else
                {
                    VisibiliteBoutonClient = Visibility.Collapsed;
                }

                // The starting target comes from the installation mode and the presence of a
                // collaborator. EstParametrageClient is true only for CommercialDossierClient,
                // which the TypePersonnalisation property maps back to.
                TypePersonnalisation cible = MesEditionsRules.ObtenirCibleDepuisInstallation(ApplicationHelper.ModeFonctionnement, exetPossible);
                EstParametrageClient = cible == TypePersonnalisation.CommercialDossierClient;

                // Asks the tree manager to run its load; the subscribed LoadExecuted handler does
                // the work.
                ArbreModule.Manager.LoadExecutedDefault(this);
            }
        }

        /// <summary>
        /// Evénement sur DataLoad du manager de l'arbre
        /// </summary>
        /// <param name="sender">L'expéditeur</param>
        /// <param name="e">Les arguments</param>
        private void ManagerArbreModule_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            Wait.ShowWaitStatus();

            // Rebuilds the tree from the service for the current target. The customisation and the
            // is-personalised flag are read together and merged, so a failure in either leaves the
            // tree empty and EstDossierPersonnalisePourCibleCourante null. Every command whose
            // CanExecute needs a known value is then off.
            var listeArbre = new List<MesEditionsNoeudArbreUI>();

            BusinessResult<MesEditionsPersonnalisation> br =
                ServiceProviderHelper<IMesEditionsService>.Instance.ChargerPersonnalisationDossier(
                    ContextDossier.DossierCourant.Id,
                    TypePersonnalisation,
                    ContextDossier.EstDossierEtalon);

            BusinessResult<bool> br3 = ServiceProviderHelper<IMesEditionsService>.Instance.EstPersonnalise(
                ContextDossier.DossierCourant.Id,
                TypePersonnalisation);

            br.Merge(br3);

            if (CheckBusinessResult(br))
            {
                // Nodes are built only against the generable list. If that list cannot be loaded,
                // the tree stays empty and the personalisation state unknown, even though both
                // service reads succeeded.
                List<Etat> etatGenerables = ChargerListeEtatsGenerables();
                if (etatGenerables != null)
                {
                    listeArbre = br.Value.PersonnalisationVersNoeudArbreUI(etatGenerables);
                    EstDossierPersonnalisePourCibleCourante = br3.Value;
                }
                else
                {
                    EstDossierPersonnalisePourCibleCourante = null;
                }
            }
            else
            {
                EstDossierPersonnalisePourCibleCourante = null;
            }

            // Called in every branch, possibly with an empty list, so the previous tree is always
            // replaced.
            ArbreModule.ChargerArbre(listeArbre);

            // A fresh load selects the first visible état and clears the dirty flag, dropping any
            // unsaved edits of the old tree.
            InitialiserSelection();
            EstSauvegardePossible = false;
        }

        /// <summary>
        /// Evénement sur DataSave du manager de l'arbre
        /// </summary>
        /// <param name="sender">L'expéditeur</param>
        /// <param name="e">Les arguments</param>
        private void ManagerArbreModule_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Writes the tree only when edits are pending and the personalisation state is known.
            // Callers that want to skip the write clear EstSauvegardePossible first, as the No
            // branch of Sauvegarder and the copy commands do.
            if (EstSauvegardePossible)
            {
                Wait.ShowWaitStatus();

                // The model carries the full chapter list read from the tree at this moment,
                // tagged with the dossier and the current target.
                var model = new MesEditionsPersonnalisation
                {
                    DossierId = ContextDossier.DossierCourant.Id,
                    TypePersonnalisation = TypePersonnalisation,
                    ListeChapitre = ArbreModule.ObtenirListeChapitres()
                };


                if (EstDossierPersonnalisePourCibleCourante != null)
                {
                    CheckBusinessResult(
                        ServiceProviderHelper<IMesEditionsService>.Instance
                                        .MettreAJourPersonnalisation(model, EstDossierPersonnalisePourCibleCourante.Value));
                }
            }
        }

        /// <summary>
        /// Settles pending tree edits before an action that reloads or switches the tree. It
        /// returns true when nothing is pending, after a successful save (Yes), or on discard (No).
        /// It returns false on Cancel or a failed save, and callers then stop.
        /// </summary>
        public bool Sauvegarder()
        {
            bool resultat = true;

            if (EstSauvegardePossible)
            {
                switch (DialogBox.ShowApplyUpdates())
                {
                    case MessageBoxResult.Yes:
                        // On Yes, the dirty flag is cleared only if the save succeeds, so a failed
                        // save keeps the edits pending and returns false.
                        resultat = ArbreModule.Manager.SaveExecutedDefault(this);
                        if (resultat)
                        {
                            EstSauvegardePossible = false;
                        }
                        break;
                    case MessageBoxResult.Cancel:
                        {
                            resultat = false;
                            break;
                        }
                    // On No, the flag is cleared before the manager's save runs.
                    // ManagerArbreModule_SaveExecuted then skips the service call, so the edits
                    // are discarded.
                    case MessageBoxResult.No:
                        {
                            resultat = true;
                            EstSauvegardePossible = false;
                            ArbreModule.Manager.SaveExecutedDefault(this);
                            break;
                        }
                }
            }

            return resultat;
        }

        #endregion

        #region ProtectedMethodes
        /// <summary>
        /// Méthode pour construire le contexte du dossier courant à partir
        /// des paramètres de l'item de l'interface
        /// </summary>
        /// <returns></returns>
        private ContexteTravail ConstruireContexteTravail()
        {
            // Builds the working context from the current filter alone, with no état. It should
            // run after the filter fields are set, as it does in ChargerListeEtatsGenerables and
            // ChargerCriteres.
            FiltresEdition filtresEdition = EditionsUIRules.FiltreEditionUIVersFiltreEdition(FiltreEditionPourMoteur);
            ContexteTravailEdition contexte = EditionsUIRules.ConstruireEntiteContexteTravailEdition(null, null, filtresEdition);
            return MoteurEditionComptaRules.TransformerFiltresEditionEnContexteTravail(filtresEdition, contexte);
        }

        /// <summary>
        /// Méthode pour charger la liste des états générables
        /// </summary>
        private List<Etat> ChargerListeEtatsGenerables()
        {
            // Returns null on any failed step (preferences, context or query). Callers read null
            // as "cannot tell": an empty tree, no GEEtat, or not generable. Each call queries the
            // service afresh; nothing is cached here.
            List<Etat> etatGenerables = null;
            BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale> br = InstanceFor<ComptaGenerale.PreferencesGenerales.Preferences.PrefGeneraleDataProvider>().ChargerSynthese(ContextDossier.DossierCourant.Id);
            if (CheckBusinessResult(br))
            {
                // Starts from the état types the user has rights to, then removes the types the
                // dossier's preferences switch off. A null preference leaves its types in the
                // list.
                List<Compta.ComptaGenerale.Editions.Enumerations.TypeEtat> listeTypeEtat = MesEditionsUIRules.ObtenirListeTypeEtatAyantDroit();


                // Example: GestAnal explicitly false removes the three listed types; GestAnal true
                // or null keeps them.
                if (br.Value.GestAnal.HasValue)
                {
                    if (!br.Value.GestAnal.Value)
                    {
                        listeTypeEtat.RemoveRange(new List<Compta.ComptaGenerale.Editions.Enumerations.TypeEtat>(){
                                        Compta.ComptaGenerale.Editions.Enumerations.TypeEtat.CumulCaPlafondTVA,
                                        Compta.ComptaGenerale.Editions.Enumerations.TypeEtat.CumulCaRisqueDepDeclTva,
                                        Compta.ComptaGenerale.Editions.Enumerations.TypeEtat.EtatTVA3310CA12});

                    }
                }
                // Likewise, SimulateurFiscal explicitly false removes the two listed types.
                if (br.Value.SimulateurFiscal.HasValue)
                {
                    if (!br.Value.SimulateurFiscal.Value)
                    {
                        listeTypeEtat.RemoveRange(new List<Compta.ComptaGenerale.Editions.Enumerations.TypeEtat>(){
                                        Compta.ComptaGenerale.Editions.Enumerations.TypeEtat.ReglesSalaire,
                                        Compta.ComptaGenerale.Editions.Enumerations.TypeEtat.TaxeSalaire});

                    }
                }

                // True in every mode except Selmevio; sent as the query's AppelerDepuisTortaLia
                // flag.
                Boolean appelDeDefsol = ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.Selmevio;

                // The query keeps only active états whose conditions and module rights pass in the
                // current working context. Management états are requested only when the dossier
                // has a management journal, so ExisteJournalGestion must be set before the first
                // call.
                var etatQuery = new EtatQuery
                {
                    FiltrerConditions = true,
                    ContexteTravail = ConstruireContexteTravail(),
                    FiltrerDroitModule = true,
                    UniquementEtatActif = true,
                    AppelerDepuisTortaLia = appelDeDefsol,
                    ListeTypeEtat = listeTypeEtat,
                    ChargerEtatGestion = ExisteJournalGestion,
                    DossierId = ContextDossier.DossierCourant.Id,
                    EstDossierTest = ContextDossier.DossierCourant.EstEntreprise && (ContextDossier.DossierCourant.DossierEntreprise.EstDossierDeTest ?? false),
                    CodeCollaborateur = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur
                };

                // The parametrised-data context is opened for the query and disposed right after
                // it. The query receives the same holder so it can read values within that
                // context.
                BusinessResult<IDisposable> br3 = _utiliserDonneesParametrees.InitialiserContexte(ConstruireContexteTravail());
                if (this.CheckBusinessResult(br3))
                {
                    using (br3.Value)
                    {
                        BusinessResult<IEnumerable<Etat>> result = InstanceFor<EtatEditionQueryDataProvider>()
                                                                        .ChargerListeEtatParQuery(etatQuery, _utiliserDonneesParametrees, true);
                        if (CheckBusinessResult(result))
                        {
                            etatGenerables = result.Value.ToList();
                        }
                    }
                }
            }
            return etatGenerables;
        }

        /// <summary>
        /// Méthode permettant de savoir si l'édition est générable
        /// </summary>
        /// <param name="edition">Edition à contrôler</param>
        /// <returns></returns>
        public bool EstEtatGenerable(MesEditionsEtat edition)
        {
            // An edition counts as generable when the current generable list holds an état with
            // the same code, type and perimeter, the same key used when resolving GEEtat. A failed
            // list load gives false.
            List<Etat> etatGenerables = ChargerListeEtatsGenerables();
            bool resultat = false;
            if (etatGenerables != null)
            {
                resultat = etatGenerables.Exists(etatCache => string.Equals(etatCache.Code, edition.EtatCode)
                                                              && etatCache.TypeEtat == edition.TypeEtat
                                                              && GuidHelper.IsEqual(etatCache.PerimetreId, edition.PerimetreId));
            }
            return resultat;
        }

        /// <summary>
        /// Methode appel lors du changement de la propriété afficher toutes editions pour mettre à jour les chapitres et les états
        /// </summary>
        private void MettreAJourAffichageForce()
        {
            // Only two levels are updated: the top-level chapters and their direct children.
            foreach (MesEditionsNoeudArbreUIView chapitreL1 in ArbreModule.CurrentItems)
            {
                chapitreL1.EstAffichageForce = AfficherToutesEditions;
                foreach (MesEditionsNoeudArbreUIView noeudChapitreL2 in chapitreL1.ListeNoeudEnfant)
                {
                    noeudChapitreL2.EstAffichageForce = AfficherToutesEditions;
                }
            }
        }

        /// <summary>
        /// Sélectionne le premier état visible de l'arbre modale
        /// </summary>
        private void InitialiserSelection()
        {
            // Starts from null, so a tree with no child whose visibility right is Update ends with
            // no selection.
            ArbreModule.NoeudSelectionne = null;
            bool continuer = false;
            // Searches in display order: the first level-two node whose visibility right is Update
            // wins. Top-level chapters are never selected here.
            foreach (MesEditionsNoeudArbreUIView chapitreL1 in ArbreModule.CurrentItems)
            {
                foreach (MesEditionsNoeudArbreUIView noeudChapitreL2 in chapitreL1.ListeNoeudEnfant)
                {
                    if (noeudChapitreL2.DroitVisibilite == RightType.Update)
                    {
                        ArbreModule.NoeudSelectionne = noeudChapitreL2;
                        continuer = true;
                        break;
                    }
                }
                if (continuer)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Methode appelée au chargement de l'écran ou changement de cible de personnalisation
        /// </summary>
        /// <returns>Vrai si la personnalisation est autorisé</returns>
        private bool PeutExecuterCommandePersonnalisation()
        {
            // Edits are allowed only while every node is shown. If all are already shown, it
            // returns true. Otherwise, if any chapter or child has visibility right None, the user
            // is told and false is returned. If none is hidden, show-all is switched on without a
            // message and true is returned.
            if (!AfficherToutesEditions)
            {
                bool etatOuChapitreInvisible = false;
                foreach (MesEditionsNoeudArbreUIView chapitreL1 in ArbreModule.CurrentItems)
                {
                    if (chapitreL1.DroitVisibilite == RightType.None)
                    {
                        etatOuChapitreInvisible = true;
                        break;
                    }
                    foreach (MesEditionsNoeudArbreUIView noeudChapitreL2 in chapitreL1.ListeNoeudEnfant)
                    {
                        if (noeudChapitreL2.DroitVisibilite == RightType.None)
                        {
                            etatOuChapitreInvisible = true;
                            break;
                        }
                    }

                    if (etatOuChapitreInvisible)
                    {
                        break;
                    }
                }
                if (etatOuChapitreInvisible)
                {
                    DialogBox.ShowMessage("ComptaGenerale.Editions.MesEditions.MesEditionsForm.MessageAfficherToutNonCoche", MessageBoxButton.OK);
                }
                else
                {
                    AfficherToutesEditions = true;
                }
            }
            return AfficherToutesEditions;
        }

        /// <summary>
        /// Méthode permettant de verifier les droits
        /// </summary>
        /// <returns></returns>
        private bool PeutExecuterCommun()
        {
            // Shared availability rule for move, delete and modify. An unknown state gives false.
            // On a personalised target, the selected node must not be flagged as dossier favourite
            // and the user needs the PersonnaliserMesEditions right. On a target that is not
            // personalised, only an état inside the dossier-favourites chapter qualifies.
            bool peutExecuter = false;
            if (EstDossierPersonnalisePourCibleCourante != null)
            {
                MesEditionsChapitre chapitreCourant = ArbreModule.ObtenirChapitreCourant();
                if (chapitreCourant != null)
                {
                    if (EstDossierPersonnalisePourCibleCourante.Value)
                    {
                        if (!ArbreModule.NoeudSelectionne.EstFavoriDossier.Value)
                        {
                            peutExecuter = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalitesCompta.Resultats.PersonnaliserMesEditions);
                        }
                    }
                    else
                    {
                        peutExecuter = chapitreCourant.EstFavoriDossier
                                       && ArbreModule.NoeudSelectionne.EstEtat.HasValue
                                       && ArbreModule.NoeudSelectionne.EstEtat.Value;
                    }
                }
            }
            return peutExecuter;
        }

        /// <summary>
        /// Méthode pour charger la liste des journaux du dossier courant
        /// </summary>
        /// <returns>Résultat de la recherche</returns>
        private BusinessResult<IEnumerable<Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Journal>> ChargerJournauxDossier()
        {
            // Lists every journal of the current dossier; ValoriserDroitsFiltre only checks which
            // entry classes occur among them.
            var queryFilter = new Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.JournalQueryFilter
            {
                DossierId = ContextDossier.DossierCourant.Id
            };
            return InstanceFor<Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.JournalDataProvider>()
                                .ObtenirListeJournauxFiltree(queryFilter);
        }

        /// <summary>
        /// Méthode pour récupérer la information d'existence des journaux de type gestion, extracomptable
        /// </summary>
        /// <param name="listeJournaux">La liste des journaux définie pour le dossier</param>
        private void ValoriserDroitsFiltre(IEnumerable<Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Journal> listeJournaux)
        {
            // Example: a dossier with one GestionIndependante journal and no Extracomptable
            // journal gets an editable entry-class control and ExisteJournalGestion true, but a
            // read-only extra-accounting control.
            if (listeJournaux.Where(jnl => jnl.ClasseEcriture == ComptaGenerale.Ecritures.Enumerations.ClasseEcriture.GestionIndependante)
                             .IsEmpty())
            {
                TypeEcritureRightType = RightType.ReadOnly;
                ExisteJournalGestion = false;
            }
            else
            {
                TypeEcritureRightType = RightType.Update;
                ExisteJournalGestion = true;
            }

            if (listeJournaux.Where(jnl => jnl.ClasseEcriture == ComptaGenerale.Ecritures.Enumerations.ClasseEcriture.Extracomptable)
                             .IsEmpty())
            {
                EcritureExtraComptableRightType = RightType.ReadOnly;
                ExisteJournalExtraComptable = false;
            }
            else
            {
                EcritureExtraComptableRightType = RightType.Update;
                ExisteJournalExtraComptable = true;
            }
        }

        /// <summary>
        /// Méthode pour modifier les droits des contrôles lors du changement de l'état courant
        /// </summary>
        /// <param name="droitAAppliquer">Le droit à appliquer</param>
        private void ModifierRightTypeFiltre(RightType droitAAppliquer)
        {
            // Each control group gets Update only when droitAAppliquer is Update and its own
            // condition holds; otherwise it falls back to ReadOnly. For instance, an état node
            // with a situation period P still gets read-only dates.
            if (CurrentItem == null)
            {
                // si aucun état sélectionné alors les droits sont sur lecture seule 
                DestinataireRightType = RightType.ReadOnly;
            }
            else
            {
                // Les états avec plusieurs destinataires permettent de sélectionner plusieurs editeurs
                DestinataireRightType = CurrentItem.GEEtat?.Version.EstMultidestinataires ?? false ? RightType.Update : RightType.ReadOnly;
            }

            // Les dates du filtre sont actifs si y'a un état sélectionné et si la période situation n'a pas été séléctionnée.
            if (droitAAppliquer == RightType.Update && !EstPeriodePSituation)
            {
                DatesRightType = droitAAppliquer;
            }
            else
            {
                DatesRightType = RightType.ReadOnly;
            }

            // Les types d'écriture sont actifs s'il y'a un état sélectionné et si y'a un journal de gestion 
            // associé au dossier.
            if (droitAAppliquer == RightType.Update && ExisteJournalGestion)
            {
                TypeEcritureRightType = droitAAppliquer;
            }
            else
            {
                TypeEcritureRightType = RightType.ReadOnly;
            }


            // Les états extracomptables sont actifs si y'a un état sélectionné et si y'a un journal extracomptable 
            // associé au dossier.
            if (droitAAppliquer == RightType.Update && ExisteJournalExtraComptable)
            {
                EcritureExtraComptableRightType = droitAAppliquer;
            }
            else
            {
                EcritureExtraComptableRightType = RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Mettre à jour les droits des editeurs de qualité du ruban d'édition selon le cas
        /// </summary>
        /// <param name="droitAAppliquer">droit à appliquer</param>
        private void ModifierRightTypesQualiteUIControlRubanEdition(RightType droitAAppliquer)
        {
            // Under TortaliaLive, the CopiePDFDansGED control gets None whatever right is
            // requested. Elsewhere it follows droitAAppliquer, as the quality control always does.
            if (ApplicationHelper.EstTortaliaLive())
            {
                EditionModule.ParametresRendu.CopiePDFDansGEDRightType = RightType.None;
            }
            else
            {
                EditionModule.ParametresRendu.CopiePDFDansGEDRightType = droitAAppliquer;
            }
            EditionModule.ParametresRendu.QualiteUIControlRightType = droitAAppliquer;
        }

        /// <summary>
        /// Méthode permettant de charger les criteres de l'edition
        /// </summary>
        public void ChargerCriteres()
        {
            // Does nothing without a current item. Otherwise it deserialises the stored criteria
            // text for the état's type and pushes the état and its criteria to EditionModule
            // inside a parametrised-data context. The filter is then resent within that same
            // context.
            if (CurrentItem != null)
            {
                // TypeEtat and PerimetreId are read with .Value, so the current item is expected
                // to be an état with a complete key, as the état branch of the selection handler
                // sets it.
                CriteresEditionBase criteres = CriteresEditionRules.DeserialiserCriteres(CurrentItem.Criteres, CurrentItem.TypeEtat.Value);
                IdentifiantEtat identifiantEtat = new IdentifiantEtat
                {
                    Code = CurrentItem.EtatCode,
                    TypeEtat = CurrentItem.TypeEtat.Value,
                    PerimetreId = CurrentItem.PerimetreId.Value,
                };
                BusinessResult<IDisposable> br = _utiliserDonneesParametrees.InitialiserContexte(ConstruireContexteTravail());
                if (CheckBusinessResult(br))
                {
                    using (br.Value)
                    {
                        EditionModule.MettreAJourEtatMesEditions(identifiantEtat, criteres, _utiliserDonneesParametrees);
                        EditionModule.MettreAJourFiltre(FiltreEditionPourMoteur);
                    }
                }
            }
        }

        /// <summary>
        /// Méthode permettant de gérer l'affichage des dates des périodes
        /// </summary>
        private void MettreAJourPeriodesFiltre(List<Periodes.PeriodesTravail.PeriodeTravail> listePeriodes)
        {
            // Period P's dates come from its linked period and exercise when it has one, otherwise
            // from its own free dates. The local dates start at DateTime.Now and can stay there
            // when the linked period or its exercise does not supply any.
            Periodes.PeriodesTravail.PeriodeTravail ptTravailP = listePeriodes.Find(p => p.TypePeriodeTravail == Periodes.Enumerations.TypePeriodeTravail.Periode);
            DateTime dateDebut = DateTime.Now;
            DateTime dateFin = DateTime.Now;
            Periode periodeAssocieePeriodeP = null;
            if (!ptTravailP.PeriodeId.IsNullOrEmpty())
            {
                // A linked period can also lock the date controls when it is a situation (see
                // ValoriserExerciceAssociePeriodeP).
                ValoriserDatesDebutEtfinSelonPeriodeP(ptTravailP, ref dateDebut, ref dateFin, ref periodeAssocieePeriodeP);
            }
            else
            {
                dateDebut = ptTravailP.DateDebut.Value;
                dateFin = ptTravailP.DateFin.Value;
                // Free dates leave the dates editable and clear the situation flag.
                DatesRightType = RightType.Update;
                EstPeriodePSituation = false;
            }
            // These assignments run the Changed handlers, which copy the dates into the filter and
            // back into working period P, then resend the filter to EditionModule.
            DateDebut = dateDebut;
            DateFin = dateFin;

            // Fills the N-1 and N-2 ranges, active flags and situation ids first; SituationPId for
            // P is then set from the linked period.
            ValoriserValeursFiltrePMoinsUnEtPMoinsDeux(listePeriodes);
            FiltreEditionPourMoteur.SituationPId = periodeAssocieePeriodeP?.EstSituation == true ? periodeAssocieePeriodeP.Id : Guid.Empty;
        }

        private void ValoriserDatesDebutEtfinSelonPeriodeP(Periodes.PeriodesTravail.PeriodeTravail periodeP, ref DateTime dateDebut, ref DateTime dateFin, ref Periode periodeAssocieePeriodeP)
        {
            // Chargement de l'exercice associé à la période P
            Periodes.Exercices.Exercice exerciceDP = null;
            // If period P's linked period fails to load, the caller's initial dates stand and no
            // exercise is consulted.
            BusinessResult<Periode> br = PeriodeDataProvider.ChargerPeriodeParId(ContextDossier.DossierCourant.Id, periodeP.PeriodeId.Value);
            if (CheckBusinessResult(br) && br.Value != null)
            {
                periodeAssocieePeriodeP = br.Value;
                exerciceDP = ValoriserExerciceAssociePeriodeP(periodeAssocieePeriodeP);
                Guid? identifiantDebutP = null;
                Guid? identifiantFinP = null;
                // When the rule finds dates for P's period, it fills dateDebut and dateFin itself.
                // Otherwise the bounds of the owning exercise are used, provided that exercise
                // loaded.
                if (!FiltreBalanceAnaUIRules.ExistentDatesSurPeriodeP(periodeP, periodeAssocieePeriodeP, exerciceDP, ref dateDebut, ref dateFin, ref identifiantDebutP, ref identifiantFinP))
                {
                    if (exerciceDP != null)
                    {
                        dateDebut = exerciceDP.DtDeb;
                        dateFin = exerciceDP.DtFin;
                    }
                }
            }
        }

        private Periodes.Exercices.Exercice ValoriserExerciceAssociePeriodeP(Periode periodeAssocieePeriodeP)
        {
            Periodes.Exercices.Exercice exerciceDP = null;
            // Marks P as a situation and locks the dates before the exercise is loaded, so the
            // lock holds even if that load fails. Returns null when the exercise cannot be loaded.
            if (periodeAssocieePeriodeP.EstSituation)
            {
                EstPeriodePSituation = true;
                DatesRightType = RightType.ReadOnly;
            }
            BusinessResult<Periodes.Exercices.Exercice> br2 = ExerciceDataProvider.ChargerExercice(ContextDossier.DossierCourant.Id, periodeAssocieePeriodeP.ExerciceId);
            if (CheckBusinessResult(br2) && br2.Value != null)
            {
                exerciceDP = br2.Value;
            }
            return exerciceDP;
        }

        private void ValoriserValeursFiltrePMoinsUnEtPMoinsDeux(List<Periodes.PeriodesTravail.PeriodeTravail> listePeriodes)
        {
            // The PeriodePlusUn working period feeds the N-1 fields, and PeriodePlusDeux feeds the
            // N-2 fields. Each range starts with the working period's own dates, or null when it
            // is missing. When it links to a period whose period and exercise both load, the range
            // becomes exercise start to period end; for example, a linked N-1 situation ending
            // mid-exercise gives a range from the start of its exercise to that situation's end.
            var ptTravailN1 = listePeriodes.Find(p => p.TypePeriodeTravail == Periodes.Enumerations.TypePeriodeTravail.PeriodePlusUn);
            FiltreEditionPourMoteur.DateDebutNMoinsUn = ptTravailN1?.DateDebut;
            FiltreEditionPourMoteur.DateFinNMoinsUn = ptTravailN1?.DateFin;
            Periode periodeAssocieePeriodeN1 = null;
            if (!ptTravailN1?.PeriodeId.IsNullOrEmpty() ?? false)
            {
                BusinessResult<Periode> br6 = PeriodeDataProvider.ChargerPeriodeParId(ContextDossier.DossierCourant.Id, ptTravailN1.PeriodeId.Value);
                if (CheckBusinessResult(br6))
                {
                    periodeAssocieePeriodeN1 = br6.Value;
                    //Chargement de l'exercice associé à la période N-1
                    var br7 = ExerciceDataProvider.ChargerExercice(ContextDossier.DossierCourant.Id, periodeAssocieePeriodeN1.ExerciceId);
                    // br7.Value is used only when the check succeeds; a failed year load keeps
                    // the free dates.
                    if (CheckBusinessResult(br7))
                    {
                        FiltreEditionPourMoteur.DateDebutNMoinsUn = br7.Value.DtDeb;
                        FiltreEditionPourMoteur.DateFinNMoinsUn = periodeAssocieePeriodeN1.DtFin;
                    }
                }
            }

            var ptTravailN2 = listePeriodes.Find(p => p.TypePeriodeTravail == Periodes.Enumerations.TypePeriodeTravail.PeriodePlusDeux);
            Periode periodeAssocieePeriodeN2 = null;
            FiltreEditionPourMoteur.DateDebutNMoinsDeux = ptTravailN2?.DateDebut;
            FiltreEditionPourMoteur.DateFinNMoinsDeux = ptTravailN2?.DateFin;
            if (!ptTravailN2?.PeriodeId.IsNullOrEmpty() ?? false)
            {
                // Same rule as N-1; a failed period or exercise load keeps the working period's
                // own dates.
                BusinessResult<Periode> br7 = PeriodeDataProvider.ChargerPeriodeParId(ContextDossier.DossierCourant.Id, ptTravailN2.PeriodeId.Value);
                if (CheckBusinessResult(br7))
                {
                    periodeAssocieePeriodeN2 = br7.Value;
                    //Chargement de l'exercice associé à la période N-2
                    var br8 = ExerciceDataProvider.ChargerExercice(ContextDossier.DossierCourant.Id, periodeAssocieePeriodeN2.ExerciceId);
                    if (CheckBusinessResult(br8))
                    {
                        FiltreEditionPourMoteur.DateDebutNMoinsDeux = br8.Value.DtDeb;
                        FiltreEditionPourMoteur.DateFinNMoinsDeux = periodeAssocieePeriodeN2.DtFin;
                    }
                }
            }

            // A missing working period counts as not selected. These flags also drive the period
            // count in EditionModule_PreviewLancementEdition.
            FiltreEditionPourMoteur.EstNMoinsUnSelectionne = ptTravailN1?.EstActive ?? false;
            FiltreEditionPourMoteur.EstNMoinsDeuxSelectionne = ptTravailN2?.EstActive ?? false;
            // Both this method and InitialiserPeriodesTravailPourFiltres write SituationP1Id and
            // SituationP2Id, so whichever runs last decides their values.
            FiltreEditionPourMoteur.SituationP1Id = periodeAssocieePeriodeN1?.EstSituation == true ? periodeAssocieePeriodeN1.Id : Guid.Empty;
            FiltreEditionPourMoteur.SituationP2Id = periodeAssocieePeriodeN2?.EstSituation == true ? periodeAssocieePeriodeN2.Id : Guid.Empty;
        }
        #endregion
        #region événements de module

        /// <summary>
        /// Evénement levé lorsque les critères de l'édition courante ont changé
        /// </summary>
        public event EventHandler<CriteresEditionCouranteChangedEventArgs> CriteresEditionCouranteChanged;

        /// <summary>
        /// Raised with the état view as sender whenever a state view's GEEtat changes.
        /// </summary>
        public event EventHandler<EventArgs> GEEtatChanged;
        #endregion

        #region accesseurs des propriétés de l'entité

        /// <summary>
        /// Accesseur à la propriété EstParametrageClient (l'état de paramétrage des editions : personnalisé (true) ou client(false))
        /// </summary>
        public bool EstParametrageClient
        {
            // Selects the personalisation target: true means CommercialDossierClient and false
            // means ComptableDossierClient (see TypePersonnalisation). ChangerParametrageCommand
            // toggles it and then reloads the tree.
            get
            {
                return GetValue(EstParametrageClientProperty);
            }
            set
            {
                SetValue(EstParametrageClientProperty, value);
            }
        }

        /// <summary>
        /// Accesseur à la propriété DateDebut (la date début choisie)
        /// </summary>
        public DateTime? DateDebut
        {
            get
            {
                return GetValue(DateDebutProperty);
            }
            // Setting it runs DateDebutProperty_Changing for user edits and
            // DateDebutProperty_Changed for any non-null value.
            set
            {
                SetValue(DateDebutProperty, value);
            }
        }

        /// <summary>
        /// Accesseur à la propriété DateFin (la date fin choisie)
        /// </summary>
        public DateTime? DateFin
        {
            get
            {
                return GetValue(DateFinProperty);
            }
            set
            {
                SetValue(DateFinProperty, value);
            }
        }

        /// <summary>
        /// Accesseur à la propriété TypeEcriture (l'ecriture (normale, extracomptable, gestion analytique) choisie)
        /// </summary>
        public ComptaGenerale.Ecritures.Enumerations.ClasseEcriture TypeEcriture
        {
            get
            {
                return GetValue(TypeEcritureProperty);
            }
            set
            {
                SetValue(TypeEcritureProperty, value);
            }
        }

        /// <summary>
        /// Accesseur à la propriété Destinataire (le destinataire de l'édition)
        /// </summary>
        public DestinataireEdition Destinataire
        {
            get
            {
                return GetValue(DestinataireProperty);
            }
            set
            {
                SetValue(DestinataireProperty, value);
            }
        }

        public RightType DestinataireRightType
        {
            // ReadOnly unless the selected état's version accepts several recipients;
            // ModifierRightTypeFiltre computes it.
            get
            {
                return GetValue(DestinataireRightTypeProperty);
            }
            set
            {
                SetValue(DestinataireRightTypeProperty, value);
            }
        }

        /// <summary>
        /// booléen d'affichage de toutes les editions (masquees ou non)
        /// </summary>
        public bool AfficherToutesEditions
        {
            // Toggled by AfficherToutesEditionsCommand and forced to true by
            // PeutExecuterCommandePersonnalisation. Each change updates EstAffichageForce on the
            // loaded nodes.
            get
            {
                return GetValue(AfficherToutesEditionsProperty);
            }
            set
            {
                SetValue(AfficherToutesEditionsProperty, value);
            }
        }

        /// <summary>
        /// booléen d'affichage du bouton Client
        /// </summary>
        public Visibility VisibiliteBoutonClient
        {
            get
            {
                return GetValue(VisibiliteBoutonClientProperty);
            }
            set
            {
                SetValue(VisibiliteBoutonClientProperty, value);
            }
        }

        /// <summary>
        /// booéen si l'on doit ou non créer le dossier
        /// </summary>
        public bool? EstDossierPersonnalisePourCibleCourante
        {
            // Has three states: null when the customisation could not be loaded, true when the
            // current target is personalised, and false when it is not. Most CanExecute handlers
            // test HasValue first.
            get
            {
                return GetValue(EstDossierPersonnalisePourCibleCouranteProperty);
            }
            set
            {
                SetValue(EstDossierPersonnalisePourCibleCouranteProperty, value);
            }
        }

        /// <summary>
        /// Droit d'accès à la propriété d'entite Dates
        /// </summary>
        public RightType DatesRightType
        {
            get
            {
                return GetValue(DatesRightTypeProperty);
            }
            set
            {
                SetValue(DatesRightTypeProperty, value);
            }
        }

        /// <summary>
        /// Droit d'accès à la propriété d'entite TypeEcriture
        /// </summary>
        public RightType TypeEcritureRightType
        {
            get
            {
                return GetValue(TypeEcritureRightTypeProperty);
            }
            set
            {
                SetValue(TypeEcritureRightTypeProperty, value);
            }
        }

        /// <summary>
        /// Droit d'accès à la propriété d'entite Edition Extracomptable
        /// </summary>
        public bool EstEcritureExtraComptable
        {
            get
            {
                return GetValue(EstEcritureExtraComptableProperty);
            }
            set
            {
                SetValue(EstEcritureExtraComptableProperty, value);
            }
        }

        /// <summary>
        /// Droit d'accès à la propriété d'entite Editionextracomptable
        /// </summary>
        public RightType EcritureExtraComptableRightType
        {
            get
            {
                return GetValue(EcritureExtraComptableRightTypeProperty);
            }
            set
            {
                SetValue(EcritureExtraComptableRightTypeProperty, value);
            }
        }

        /// <summary>
        /// Accesseur pour savoir si la sauvegarde est possible
        /// </summary>
        public bool EstSauvegardePossible
        {
            // Dirty flag for the tree. Edits set it. A reload, a successful save and a discard in
            // Sauvegarder clear it, and the copy commands clear it before their save so that save
            // writes nothing.
            get
            {
                return GetValue(EstSauvegardePossibleProperty);
            }
            set
            {
                SetValue(EstSauvegardePossibleProperty, value);
            }
        }

        /// <summary>
        /// visibilité des criteres
        /// </summary>
        public Visibility CriteresVisibility
        {
            get
            {
                return GetValue(CriteresVisibilityProperty);
            }
            set
            {
                SetValue(CriteresVisibilityProperty, value);
            }
        }

        /// <summary>
        /// icone du bouton parametrage client
        /// </summary>
        [DependOn("EstParametrageClient")]
        public ImageSource IconeBoutonParamClient
        {
            // Returns the IconeValide theme resource while the client target is active and no
            // image otherwise; the DependOn attribute ties it to EstParametrageClient.
            get
            {
                ImageSource image = null;
                if (EstParametrageClient)
                {
                    image = ((ImageSource)ThemeHelper.FindResource("IconeValide"));
                }
                return image;
            }
        }

        /// <summary>
        /// icone bouton afficher editions
        /// </summary>
        [DependOn("AfficherToutesEditions")]
        public ImageSource IconeBoutonAfficherEditions
        {
            // Same pattern as the client icon, driven by AfficherToutesEditions.
            get
            {
                ImageSource image = null;
                if (AfficherToutesEditions)
                {
                    image = ((ImageSource)ThemeHelper.FindResource("IconeValide"));
                }
                return image;
            }
        }

        /// <summary>
        /// Métier
        /// </summary>
        [DependOn("EstParametrageClient")]
        public TypePersonnalisation TypePersonnalisation
        {
            // Maps the flag to the target that most service calls receive: true gives
            // CommercialDossierClient, false gives ComptableDossierClient.
            get
            {
                if (EstParametrageClient)
                {
                    return TypePersonnalisation.CommercialDossierClient;
                }
                return TypePersonnalisation.ComptableDossierClient;
            }
        }

        /// <summary>
        /// Type droits en fonction dossier étalon
        /// </summary>
        [DependOn("ContextDossier.EstDossierEtalon")]
        public RightType TypeDossierRightType
        {
            // Étalon dossiers get a read-only right; all other dossiers get Update.
            get
            {
                if (ContextDossier.EstDossierEtalon)
                {
                    return RightType.ReadOnly;
                }
                return RightType.Update;
            }
        }
        #endregion

        #region Changements des propriétés

        /// <summary>
        /// Met à jour l'affichage forcé des noeuds lors du changement de la propriété AfficherToutesEditions
        /// </summary>
        /// <param name="sender">instance à l'origine du message</param>
        /// <param name="e">arguments relatif au message</param>
        private static void AfficherToutesEditionsProperty_Changed(
            object sender,
            UpdatablePropertyChangedEventArgs<ItemOfEntity<MesEditionsEtat>, MesEditionsModule, bool> e)
        {
            // Runs on every change, including the assignment in OnInitialized, and copies the new
            // value into the tree nodes.
            e.EntityView.MettreAJourAffichageForce();
        }

        /// <summary>
        /// Contrôle la date de début proposée par rapport aux exercices et à la date de fin
        /// </summary>
        /// <param name="sender">instance à l'origine du message</param>
        /// <param name="e">arguments relatif au message</param>
        private static void DateDebutProperty_Changing(
            object sender,
            UpdatablePropertyChangingEventArgs<ItemOfEntity<MesEditionsEtat>, MesEditionsModule, DateTime?> e)
        {
            // Only user edits are checked, and the exercise list is reloaded from the service on
            // each one.
            if (e.PropertyChangeTrigger == PropertyChangeTrigger.ByUI)
            {
                BusinessResult<List<Periodes.Exercices.Exercice>> br =
                    e.EntityView.ExerciceDataProvider.ChargerListeExercice(e.EntityView.ContextDossier.DossierCourant.Id);
                if (e.EntityView.CheckBusinessResult(br))
                {
                    // The earliest exercise by start date, skipping those flagged EstSvgArchive.
                    // When none remains, the lower-bound check is skipped.
                    Periodes.Exercices.Exercice premierExercice = br.Value
                                                                    .OrderBy(exo => exo.DtDeb)
                                                                    .FirstOrDefault(ex => !ex.EstSvgArchive);
                    // Example: if that exercise starts after the proposed date, DateDebut gets a
                    // no-exercise error. If a DateFin exists and the proposed start is after it, a
                    // start-after-end error is raised too, so both can appear for one edit.
                    if (premierExercice != null
                        && e.ProposedValue.HasValue
                        && e.ProposedValue.Value < premierExercice.DtDeb)
                    {
                        e.EntityView.CheckBusinessError(
                            () => e.EntityView.DateDebut,
                            COBusinessErrorKinds.DonneeIncorrecte,
                            "ComptaGenerale.Common.ExerciceErrors.DateDebutAucunExerciceTrouve");
                    }
                    if (e.EntityView.DateFin.HasValue
                        && e.ProposedValue.HasValue
                        && e.ProposedValue.Value > e.EntityView.DateFin.Value)
                    {
                        e.EntityView.CheckBusinessError(
                            () => e.EntityView.DateDebut,
                            COBusinessErrorKinds.DonneeIncorrecte,
                            "Common.CommonErrors.DateDebutSuperieureDateFin");
                    }
                }
            }
        }

        /// <summary>
        /// Contrôle la date de fin proposée par rapport aux exercices et à la date de début
        /// </summary>
        /// <param name="sender">instance à l'origine du message</param>
        /// <param name="e">arguments relatif au message</param>
        private static void DateFinProperty_Changing(
            object sender,
            UpdatablePropertyChangingEventArgs<ItemOfEntity<MesEditionsEtat>, MesEditionsModule, DateTime?> e)
        {
            // Mirror of the start-date check. The latest non-archived exercise by end date bounds
            // the proposed end, and the end may not fall before DateDebut.
            if (e.PropertyChangeTrigger == PropertyChangeTrigger.ByUI)
            {
                BusinessResult<List<Periodes.Exercices.Exercice>> br =
                    e.EntityView.ExerciceDataProvider.ChargerListeExercice(e.EntityView.ContextDossier.DossierCourant.Id);
                if (e.EntityView.CheckBusinessResult(br))
                {
                    Periodes.Exercices.Exercice dernierExercice = br.Value
                                                                    .OrderByDescending(exo => exo.DtFin)
                                                                    .FirstOrDefault(ex => !ex.EstSvgArchive);
                    if (dernierExercice != null
                        && e.ProposedValue.HasValue
                        && e.ProposedValue.Value > dernierExercice.DtFin)
                    {
                        e.EntityView.CheckBusinessError(
                            () => e.EntityView.DateFin,
                            COBusinessErrorKinds.DonneeIncorrecte,
                            "ComptaGenerale.Common.ExerciceErrors.DateFinAucunExerciceTrouve");
                    }
                    if (e.EntityView.DateDebut.HasValue
                        && e.ProposedValue.HasValue
                        && e.ProposedValue.Value < e.EntityView.DateDebut.Value)
                    {
                        e.EntityView.CheckBusinessError(
                            () => e.EntityView.DateFin,
                            COBusinessErrorKinds.DonneeIncorrecte,
                            "Common.CommonErrors.DateFinInferieureDateDebut");
                    }
                }
            }
        }

        /// <summary>
        /// Répercute la date de début sur le filtre et la période de travail P
        /// </summary>
        /// <param name="sender">instance à l'origine du message</param>
        /// <param name="e">arguments relatif au message</param>
        private static void DateDebutProperty_Changed(
            object sender,
            UpdatablePropertyChangedEventArgs<ItemOfEntity<MesEditionsEtat>, MesEditionsModule, DateTime?> e)
        {
            // A null date is ignored, so the filter and period P keep the last real start date.
            if (e.CurrentValue.HasValue)
            {
                e.EntityView.FiltreEditionPourMoteur.DateDebutN = e.CurrentValue.Value;
                // Writing into the cached period P keeps it in step with the field, so a later
                // MettreAJourPeriodesFiltre on free dates reads the user's date.
                PeriodeTravail periodeP = e.EntityView.ListePeriodesTravail
                    .FirstOrDefault(per => per.TypePeriodeTravail == Periodes.Enumerations.TypePeriodeTravail.Periode);
                if (periodeP != null)
                {
                    periodeP.DateDebut = e.CurrentValue;
                }
                e.EntityView.EditionModule.MettreAJourFiltre(e.EntityView.FiltreEditionPourMoteur);
            }
        }

        /// <summary>
        /// Répercute la date de fin sur le filtre et la période de travail P
        /// </summary>
        /// <param name="sender">instance à l'origine du message</param>
        /// <param name="e">arguments relatif au message</param>
        private static void DateFinProperty_Changed(
            object sender,
            UpdatablePropertyChangedEventArgs<ItemOfEntity<MesEditionsEtat>, MesEditionsModule, DateTime?> e)
        {
            // Same as the start date, applied to DateFin: a null value is ignored; otherwise the
            // filter, period P and EditionModule are updated.
            if (e.CurrentValue.HasValue)
            {
                e.EntityView.FiltreEditionPourMoteur.DateFinN = e.CurrentValue.Value;
                PeriodeTravail periodeP = e.EntityView.ListePeriodesTravail
                    .FirstOrDefault(per => per.TypePeriodeTravail == Periodes.Enumerations.TypePeriodeTravail.Periode);
                if (periodeP != null)
                {
                    periodeP.DateFin = e.CurrentValue;
                }
                e.EntityView.EditionModule.MettreAJourFiltre(e.EntityView.FiltreEditionPourMoteur);
            }
        }

        /// <summary>
        /// Répercute le type d'écriture sur le filtre
        /// </summary>
        /// <param name="sender">instance à l'origine du message</param>
        /// <param name="e">arguments relatif au message</param>
        private static void TypeEcritureProperty_Changed(
            object sender,
            UpdatablePropertyChangedEventArgs<ItemOfEntity<MesEditionsEtat>, MesEditionsModule, ComptaGenerale.Ecritures.Enumerations.ClasseEcriture> e)
        {
            // The entry class the user chose is converted to the état-side class before it reaches
            // the filter; OnInitialized applies the same conversion.
            e.EntityView.FiltreEditionPourMoteur.ClasseEcriture = EditionsRules.DonnerClasseEcritureEtatEnFonctionSaisieClasseEcriture(e.CurrentValue);
            e.EntityView.EditionModule.MettreAJourFiltre(e.EntityView.FiltreEditionPourMoteur);
        }

        /// <summary>
        /// Répercute la gestion extracomptable sur le filtre
        /// </summary>
        /// <param name="sender">instance à l'origine du message</param>
        /// <param name="e">arguments relatif au message</param>
        private static void EstEcritureExtraComptableProperty_Changed(
            object sender,
            UpdatablePropertyChangedEventArgs<ItemOfEntity<MesEditionsEtat>, MesEditionsModule, bool> e)
        {
            // Also runs when selecting an état node copies its version's extra-accounting flag.
            e.EntityView.FiltreEditionPourMoteur.GestionExtraComptable = e.CurrentValue;
            e.EntityView.EditionModule.MettreAJourFiltre(e.EntityView.FiltreEditionPourMoteur);
        }
        #endregion

        #region Propriétés de services

        #region PersonnaliserListeCommand

        /// <summary>
        /// Accesseur pour la commande PersonnaliserListeCommand
        /// </summary>
        [DependOn("EstDossierPersonnalisePourCibleCourante")]
        public ViewCommand PersonnaliserListeCommand
        {
            get
            {
                return GetValue(PersonnaliserListeCommandProperty);
            }
        }
        /// <summary>
        /// Gestionnaire d'événement pour la méthode CanExecute de la commande PersonnaliserListeCommand
        /// </summary>
        /// <param name="sender">instance à l'origine du message</param>
        /// <param name="e">arguments relatif au message</param>
        private static void PersonnaliserListeCommandProperty_CanExecute(
            object sender,
            ViewCommandCanExecuteEventArgs<MesEditionsModule> e)
        {
            // Creating a personalisation is offered only once the state is known and no
            // personalisation exists yet for the current target.
            e.CanExecute = e.EntityView.EstDossierPersonnalisePourCibleCourante.HasValue
                            && !e.EntityView.EstDossierPersonnalisePourCibleCourante.Value;
        }

        /// <summary>
        /// Gestionnaire d'événement pour la méthode Execute de la commande PersonnaliserListeCommand
        /// </summary>
        /// <param name="sender">instance à l'origine du message</param>
        /// <param name="e">arguments relatif au message</param>
        private static void PersonnaliserListeCommandProperty_Execute(
            object sender,
            ViewCommandExecutedEventArgs<MesEditionsModule> e)
        {
            // Pending edits are settled first. A modal then collects options, and its avecErreur
            // output is passed to the creation call. A confirmation is asked before the service
            // creates the personalisation and the tree is reloaded.
            if (e.EntityView.Sauvegarder())
            {
                bool avecErreur;
                if (UIFormProxy<MesEditionsPersonnaliserDossierFormProxy>
                        .Instance.AfficherModale(out avecErreur) == DialogResult.OK)
                {
                    if (DialogBox.ShowMessage(
                            "ComptaGenerale.Editions.MesEditions.MesEditionsForm.MessageCreerPersonnalisation",
                            MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                    {
                        Wait.ShowWaitStatus();

                        var br = ServiceProviderHelper<IMesEditionsService>.Instance.CreerPersonnalisation(
                            e.EntityView.ContextDossier.DossierCourant.Id,
                            e.EntityView.TypePersonnalisation,
                            avecErreur
                            );

                        if (e.EntityView.CheckBusinessResult(br))
                        {
                            e.EntityView.ArbreModule.Manager.LoadExecutedDefault(e.EntityView);
                        }
                    }
                }
            }
        }
        #endregion

        #region AnnulerPersonnalisationCommand

        /// <summary>
        /// Accesseur pour la commande AnnulerPersonnalisationCommand
        /// </summary>
        [DependOn("EstDossierPersonnalisePourCibleCourante")]
        public ViewCommand AnnulerPersonnalisationCommand
        {
            get
            {
                return GetValue(AnnulerPersonnalisationCommandProperty);
            }
        }
        /// <summary>
        /// Gestionnaire d'événement pour la méthode CanExecute de la commande AnnulerPersonnalisationCommand
        /// </summary>
        /// <param name="sender">instance à l'origine du message</param>
        /// <param name="e">arguments relatif au message</param>
        private static void AnnulerPersonnalisationCommandProperty_CanExecute(
            object sender,
            ViewCommandCanExecuteEventArgs<MesEditionsModule> e)
        {
            // The reverse case: cancelling is offered only when the current target is
            // personalised.
            e.CanExecute = e.EntityView.EstDossierPersonnalisePourCibleCourante.HasValue
                            && e.EntityView.EstDossierPersonnalisePourCibleCourante.Value;
        }

        /// <summary>
        /// Gestionnaire d'événement pour la méthode Execute de la commande AnnulerPersonnalisationCommand
        /// </summary>
        /// <param name="sender">instance à l'origine du message</param>
        /// <param name="e">arguments relatif au message</param>
        private static void AnnulerPersonnalisationCommandProperty_Execute(
            object sender,
            ViewCommandExecutedEventArgs<MesEditionsModule> e)
        {
            // After pending edits are settled and the user confirms, the current target's
            // personalisation is deleted on the service and the tree is reloaded from the new
            // state.
            if (e.EntityView.Sauvegarder())
            {
                if (DialogBox.ShowMessage("ComptaGenerale.Editions.MesEditions.MesEditionsForm.MessageAnnulerPersonnalisation",
                        MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    if (e.EntityView.CheckBusinessResult(ServiceProviderHelper<IMesEditionsService>.Instance.SupprimerPersonnalisation(
                                                            e.EntityView.ContextDossier.DossierCourant.Id,
                                                            e.EntityView.TypePersonnalisation)))
                    {
                        e.EntityView.ArbreModule.Manager.LoadExecutedDefault(e.EntityView);
                    }
                }
            }
        }
        #endregion

        #region AjouterChapitreCommand

        /// <summary>
        /// Accesseur pour la commande AjouterChapitreCommand
        /// </summary>
        [DependOn("EstDossierPersonnalisePourCibleCourante")]
        public ViewCommand AjouterChapitreCommand
        {
            get
            {
                return GetValue(AjouterChapitreCommandProperty);
            }
        }
        /// <summary>
        /// Gestionnaire d'événement pour la méthode CanExecute de la commande AjouterChapitreCommand
        /// </summary>
        /// <param name="sender">instance à l'origine du message</param>
        /// <param name="e">arguments relatif au message</param>
        private static void AjouterChapitreCommandProperty_CanExecute(
            object sender,
            ViewCommandCanExecuteEventArgs<MesEditionsModule> e)
        {
            e.CanExecute = e.EntityView.EstDossierPersonnalisePourCibleCourante.HasValue
                            && e.EntityView.EstDossierPersonnalisePourCibleCourante.Value;
        }

        /// <summary>
        /// Gestionnaire d'événement pour la méthode Execute de la commande AjouterChapitreCommand
        /// </summary>
        /// <param name="sender">instance à l'origine du message</param>
        /// <param name="e">arguments relatif au message</param>
        private static void AjouterChapitreCommandProperty_Execute(
            object sender,
            ViewCommandExecutedEventArgs<MesEditionsModule> e)
        {
            // Each tree-edit command (add, move, delete, modify) first goes through
            // PeutExecuterCommandePersonnalisation. That check may switch show-all on, or stop the
            // command while hidden nodes exist.
            if (e.EntityView.PeutExecuterCommandePersonnalisation())
            {
                // Paramétres modale de saisie des sous chapitres
                var paramSaisieMesEditionsChapitre = new ParamSaisieMesEditionsChapitre
                {
                    ChapitreCourant = null,
                    ListeMesEditionsChapitre = e.EntityView.ArbreModule.ObtenirListeChapitres()
                };

                // Edition de la modale
                bool insererChapitreAvant;
                MesEditionsChapitre chapitreSaisi;
                // insererChapitreAvant reports whether the user chose to insert before the current
                // chapter rather than after it.
                if (UIFormProxy<SaisieMesEditionsChapitreFormProxy>
                        .Instance.AfficheModalePourAjout(paramSaisieMesEditionsChapitre, out insererChapitreAvant, out chapitreSaisi) == DialogResult.OK)
                {
                    // With no current chapter, or with the favourites chapter current, the new
                    // chapter is appended in an étalon dossier and placed before the favourites
                    // elsewhere; the tree is always marked dirty in that case. Otherwise it is
                    // inserted next to the current chapter, and the tree is dirty only if
                    // InsererChapitre reports success.
                    MesEditionsChapitre chapitreCourant = e.EntityView.ArbreModule.ObtenirChapitreCourant();
                    if (chapitreCourant == null || chapitreCourant.EstFavoriDossier)
                    {
                        if (e.EntityView.ContextDossier.EstDossierEtalon)
                        {
                            e.EntityView.ArbreModule.AjouterChapitre(chapitreSaisi);
                        }
                        else
                        {
                            e.EntityView.ArbreModule.AjouterChapitreAvantFavori(chapitreSaisi);
                        }
                        e.EntityView.EstSauvegardePossible = true;
                    }
                    else
                    {
                        // Example: with the current chapter at NoOrdre 3, InsererChapitre receives
                        // order 2 when inserting before and order 3 when inserting after.
                        int ordreInsertion = insererChapitreAvant ? chapitreCourant.NoOrdre - 1 : chapitreCourant.NoOrdre;
                        e.EntityView.EstSauvegardePossible = e.EntityView.ArbreModule.InsererChapitre(ordreInsertion, chapitreSaisi);
                    }

                    e.EntityView.ArbreModule.SelectionnerChapitre(chapitreSaisi.Id);
                }
            }
        }
        #endregion

        #region AjouterEditionCommand

        /// <summary>
        /// Accesseur pour la commande AjouterEditionCommand
        /// </summary>
        [DependOn("EstDossierPersonnalisePourCibleCourante")]
        public ViewCommand AjouterEditionCommand
        {
            get
            {
                return GetValue(AjouterEditionCommandProperty);
            }
        }
        /// <summary>
        /// Gestionnaire d'événement pour la méthode CanExecute de la commande AjouterEditionCommand
        /// </summary>
        /// <param name="sender">instance à l'origine du message</param>
        /// <param name="e">arguments relatif au message</param>
        private static void AjouterEditionCommandProperty_CanExecute(
            object sender,
            ViewCommandCanExecuteEventArgs<MesEditionsModule> e)
        {
            // On a personalised target, the PersonnaliserMesEditions right and at least one
            // chapter are needed; Execute reads the first chapter when no usable one is selected.
            // On a target that is not personalised, any dossier other than an étalon qualifies.
            bool peutExecuter = false;
            if (e.EntityView.EstDossierPersonnalisePourCibleCourante.HasValue)
            {
                if (e.EntityView.EstDossierPersonnalisePourCibleCourante.Value)
                {
                    peutExecuter = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalitesCompta.Resultats.PersonnaliserMesEditions)
                                    && e.EntityView.ArbreModule.CurrentItems.Count > 0;
                }
                else
                {
                    peutExecuter = !e.EntityView.ContextDossier.EstDossierEtalon;
                }
            }
            e.CanExecute = peutExecuter;
        }

        /// <summary>
        /// Gestionnaire d'événement pour la méthode Execute de la commande AjouterEditionCommand
        /// </summary>
        /// <param name="sender">instance à l'origine du message</param>
        /// <param name="e">arguments relatif au message</param>
        private static void AjouterEditionCommandProperty_Execute(
            object sender,
            ViewCommandExecutedEventArgs<MesEditionsModule> e)
        {
            if (e.EntityView.PeutExecuterCommandePersonnalisation())
            {
                var paramSaisieMesEditionsEtat = new ParamSaisieMesEditionsEtat
                {
                    ListeMesEditionsChapitre = e.EntityView.ArbreModule.ObtenirListeChapitres(),
                    TypePersonnalisation = e.EntityView.TypePersonnalisation
                };
                // The edition goes into the current chapter unless none is selected or that
                // chapter is flagged EstRepriseParamEtalon. In those cases the first chapter of
                // the list is proposed.
                MesEditionsChapitre chapitreCourant = e.EntityView.ArbreModule.ObtenirChapitreCourant();
                if (chapitreCourant != null && !chapitreCourant.EstRepriseParamEtalon)
                {
                    paramSaisieMesEditionsEtat.MesEditionsChapitreId = chapitreCourant.Id;
                }
                else
                {
                    paramSaisieMesEditionsEtat.MesEditionsChapitreId = paramSaisieMesEditionsEtat.ListeMesEditionsChapitre.First().Id;
                }
                MesEditionsEtat editionSaisie;
                Guid chapitreEditionCreee;
                if (UIFormProxy<SaisieMesEditionsEtatFormProxy>
                        .Instance.AfficheModaleAjoutModification(paramSaisieMesEditionsEtat, out editionSaisie, out chapitreEditionCreee) == DialogResult.OK)
                {
                    // Generability is computed against the live generable list before the node is
                    // added. The tree is marked dirty and the edition selected only if
                    // AjouterEdition accepts it.
                    editionSaisie.EstGenerable = e.EntityView.EstEtatGenerable(editionSaisie);
                    if (e.EntityView.ArbreModule.AjouterEdition(chapitreEditionCreee, editionSaisie))
                    {
                        e.EntityView.ArbreModule.SelectionnerEdition(chapitreEditionCreee, editionSaisie.Id);
                        e.EntityView.EstSauvegardePossible = true;
                    }
                }
            }
        }
        #endregion

        #region MonterCommand

        /// <summary>
        /// Accesseur pour la commande MonterCommand
        /// </summary>
        [DependOn("EstDossierPersonnalisePourCibleCourante")]
        public ViewCommand MonterCommand
        {
            get
            {
                return GetValue(MonterCommandProperty);
            }
        }
        /// <summary>
        /// Gestionnaire d'événement pour la méthode CanExecute de la commande MonterCommand
        /// </summary>
        /// <param name="sender">instance à l'origine du message</param>
        /// <param name="e">arguments relatif au message</param>
        private static void MonterCommandProperty_CanExecute(
            object sender,
            ViewCommandCanExecuteEventArgs<MesEditionsModule> e)
        {
            // NoOrdre is 1-based, so the first node cannot move up. Availability also requires
            // PeutExecuterCommun.
            MesEditionsNoeudArbreUIView nodeSelectionne = e.EntityView.ArbreModule.NoeudSelectionne;
            if (nodeSelectionne != null && e.EntityView.PeutExecuterCommun())
            {
                e.CanExecute = nodeSelectionne.NoOrdre != 1;
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Gestionnaire d'événement pour la méthode Execute de la commande MonterCommand
        /// </summary>
        /// <param name="sender">instance à l'origine du message</param>
        /// <param name="e">arguments relatif au message</param>
        private static void MonterCommandProperty_Execute(
            object sender,
            ViewCommandExecutedEventArgs<MesEditionsModule> e)
        {
            if (e.EntityView.PeutExecuterCommandePersonnalisation())
            {
                MesEditionsNoeudArbreUIView noeudSelectionne = e.EntityView.ArbreModule.NoeudSelectionne;
                // The swap partner is the node just above: for NoOrdre n, index n-2 in the 0-based
                // list. For example, NoOrdre 3 gives index 1, the node with NoOrdre 2. Chapters
                // swap in the top-level list; états swap among their parent's children.
                if (!noeudSelectionne.EstEtat.Value)
                {
                    MesEditionsNoeudArbreUIView noeudAPermuter = e.EntityView.ArbreModule.CurrentItems[noeudSelectionne.NoOrdre.Value - 2];
                    e.EntityView.ArbreModule.EchangerOrdreChapitres(noeudSelectionne, noeudAPermuter);
                }
                else
                {
                    MesEditionsNoeudArbreUIView noeudAPermuter = (noeudSelectionne.ParentView as MesEditionsNoeudArbreUIView).ListeNoeudEnfant.ElementAt(noeudSelectionne.NoOrdre.Value - 2);
                    e.EntityView.ArbreModule.EchangerOrdreEditions(noeudSelectionne, noeudAPermuter);
                }

                e.EntityView.MonterCommand.Refresh();
                e.EntityView.DescendreCommand.Refresh();
                e.EntityView.EstSauvegardePossible = true;

                // Setting null and then the node again makes the selection handler process the
                // moved node anew, refreshing commands and reloading its criteria.
                e.EntityView.ArbreModule.NoeudSelectionne = null;
                e.EntityView.ArbreModule.NoeudSelectionne = noeudSelectionne;
            }
        }
        #endregion

        #region DescendreCommand

        /// <summary>
        /// Accesseur pour la commande DescendreCommand
        /// </summary>
        [DependOn("EstDossierPersonnalisePourCibleCourante")]
        public ViewCommand DescendreCommand
        {
            get
            {
                return GetValue(DescendreCommandProperty);
            }
        }
        /// <summary>
        /// Gestionnaire d'événement pour la méthode CanExecute de la commande DescendreCommand
        /// </summary>
        /// <param name="sender">instance à l'origine du message</param>
        /// <param name="e">arguments relatif au message</param>
        private static void DescendreCommandProperty_CanExecute(
            object sender,
            ViewCommandCanExecuteEventArgs<MesEditionsModule> e)
        {
            MesEditionsNoeudArbreUIView nodeSelectionne = e.EntityView.ArbreModule.NoeudSelectionne;
            if (nodeSelectionne != null && e.EntityView.PeutExecuterCommun())
            {
                // An état can move down unless it is its parent's last child.
                if (nodeSelectionne.EstEtat.Value)
                {
                    e.CanExecute = nodeSelectionne != (nodeSelectionne.ParentView as MesEditionsNoeudArbreUIView).ListeNoeudEnfant.Last();
                }
                else
                {
                    // For chapters, when the last top-level item is the dossier favourites and
                    // there are at least two items, the chapter just above the favourites cannot
                    // move down, so the favourites stay last. Example: with [A, B, Favourites], B
                    // (index 1 = Count-2) is blocked while A may move.
                    if (e.EntityView.ArbreModule.CurrentItems.Last().EstFavoriDossier.Value
                        && e.EntityView.ArbreModule.CurrentItems.Count >= 2)
                    {
                        e.CanExecute = nodeSelectionne != e.EntityView.ArbreModule.CurrentItems[e.EntityView.ArbreModule.CurrentItems.Count - 2];
                    }
                    else
                    {
                        e.CanExecute = nodeSelectionne != e.EntityView.ArbreModule.CurrentItems.Last();
                    }
                }
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Gestionnaire d'événement pour la méthode Execute de la commande DescendreCommand
        /// </summary>
        /// <param name="sender">instance à l'origine du message</param>
        /// <param name="e">arguments relatif au message</param>
        private static void DescendreCommandProperty_Execute(
            object sender,
            ViewCommandExecutedEventArgs<MesEditionsModule> e)
        {
            if (e.EntityView.PeutExecuterCommandePersonnalisation())
            {
                MesEditionsNoeudArbreUIView noeudSelectionne = e.EntityView.ArbreModule.NoeudSelectionne;
                if (!noeudSelectionne.EstEtat.Value)
                {
                    // The swap partner is the node just below: for NoOrdre n, index n in the
                    // 0-based list. For example, NoOrdre 2 gives index 2, the third node.
                    MesEditionsNoeudArbreUIView noeudAPermuter = e.EntityView.ArbreModule.CurrentItems[noeudSelectionne.NoOrdre.Value];
                    e.EntityView.ArbreModule.EchangerOrdreChapitres(noeudSelectionne, noeudAPermuter);
                }
                else
                {
                    MesEditionsNoeudArbreUIView noeudAPermuter = (noeudSelectionne.ParentView as MesEditionsNoeudArbreUIView).ListeNoeudEnfant.ElementAt(noeudSelectionne.NoOrdre.Value);
                    e.EntityView.ArbreModule.EchangerOrdreEditions(noeudSelectionne, noeudAPermuter);
                }

                e.EntityView.MonterCommand.Refresh();
                e.EntityView.DescendreCommand.Refresh();
                e.EntityView.EstSauvegardePossible = true;

                e.EntityView.ArbreModule.NoeudSelectionne = null;
                e.EntityView.ArbreModule.NoeudSelectionne = noeudSelectionne;
            }
        }
        #endregion

        #region SupprimerCommand

        /// <summary>
        /// Accesseur pour la commande SupprimerCommand
        /// </summary>
        [DependOn("EstDossierPersonnalisePourCibleCourante")]
        public ViewCommand SupprimerCommand
        {
            get
            {
                return GetValue(SupprimerCommandProperty);
            }
        }
        /// <summary>
        /// Gestionnaire d'événement pour la méthode CanExecute de la commande SupprimerCommand
        /// </summary>
        /// <param name="sender">instance à l'origine du message</param>
        /// <param name="e">arguments relatif au message</param>
        private static void SupprimerCommandProperty_CanExecute(
            object sender,
            ViewCommandCanExecuteEventArgs<MesEditionsModule> e)
        {
            e.CanExecute = e.EntityView.PeutExecuterCommun();
        }

        /// <summary>
        /// Gestionnaire d'événement pour la méthode Execute de la commande SupprimerCommand
        /// </summary>
        /// <param name="sender">instance à l'origine du message</param>
        /// <param name="e">arguments relatif au message</param>
        private static void SupprimerCommandProperty_Execute(
            object sender,
            ViewCommandExecutedEventArgs<MesEditionsModule> e)
        {
            if (e.EntityView.PeutExecuterCommandePersonnalisation())
            {
                MesEditionsNoeudArbreUIView noeudSelectionne = e.EntityView.ArbreModule.NoeudSelectionne;
                // Chapters and états use their own confirmation messages. After a deletion, the
                // first visible état is selected again and the tree is marked dirty.
                if (!noeudSelectionne.EstEtat.Value)
                {
                    if (DialogBox.ShowMessage(
                        "ComptaGenerale.Editions.MesEditions.MesEditionsForm.ConfirmationSuppressionChapitre",
                        MessageBoxButton.YesNo,
                        e.EntityView.ArbreModule.NoeudSelectionne.Libelle) == MessageBoxResult.Yes)
                    {
                        e.EntityView.ArbreModule.SupprimerChapitre(noeudSelectionne);
                        e.EntityView.InitialiserSelection();
                        e.EntityView.EstSauvegardePossible = true;
                    }
                }
                else
                {
                    if (DialogBox.ShowMessage(
                        "ComptaGenerale.Editions.MesEditions.MesEditionsForm.ConfirmerSuppressionEtat",
                        MessageBoxButton.YesNo,
                        noeudSelectionne.Libelle) == MessageBoxResult.Yes)
                    {
                        // Editions are removed through the static SupprimerEdition, using the
                        // parent node and the état's order within it.
                        MesEditionsArbreModule.SupprimerEdition(noeudSelectionne.ParentView as MesEditionsNoeudArbreUIView, noeudSelectionne.NoOrdre.Value);
                        e.EntityView.InitialiserSelection();
                        e.EntityView.EstSauvegardePossible = true;
                    }
                }
            }
        }
        #endregion

        #region ModifierCommand

        /// <summary>
        /// Accesseur pour la commande ModifierCommand
        /// </summary>
        [DependOn("EstDossierPersonnalisePourCibleCourante")]
        public ViewCommand ModifierCommand
        {
            get
            {
                return GetValue(ModifierCommandProperty);
            }
        }
        /// <summary>
        /// Gestionnaire d'événement pour la méthode CanExecute de la commande ModifierCommand
        /// </summary>
        /// <param name="sender">instance à l'origine du message</param>
        /// <param name="e">arguments relatif au message</param>
        private static void ModifierCommandProperty_CanExecute(
            object sender,
            ViewCommandCanExecuteEventArgs<MesEditionsModule> e)
        {
            // Same availability rule as delete.
            e.CanExecute = e.EntityView.PeutExecuterCommun();
        }

        /// <summary>
        /// Gestionnaire d'événement pour la méthode Execute de la commande ModifierCommand
        /// </summary>
        /// <param name="sender">instance à l'origine du message</param>
        /// <param name="e">arguments relatif au message</param>
        private static void ModifierCommandProperty_Execute(
            object sender,
            ViewCommandExecutedEventArgs<MesEditionsModule> e)
        {
            if (e.EntityView.PeutExecuterCommandePersonnalisation())
            {
                MesEditionsNoeudArbreUIView noeudSelectionne = e.EntityView.ArbreModule.NoeudSelectionne;
                if (noeudSelectionne != null)
                {
                    if (!noeudSelectionne.EstEtat.Value)
                    {
                        e.EntityView.ModifierChapitre();
                    }
                    else
                    {
                        e.EntityView.ModifierEtat();
                    }
                }
            }
        }

        /// <summary>
        /// Sous méthode pour modifier le chapitre courant
        /// </summary>
        private void ModifierChapitre()
        {
            // Opens the chapter modal on the current chapter, with the full list for context. On
            // OK, the selected node is updated and the tree marked dirty.
            var paramSaisieMesEditionChapitre = new ParamSaisieMesEditionsChapitre
            {
                ChapitreCourant = ArbreModule.ObtenirChapitreCourant(),
                ListeMesEditionsChapitre = ArbreModule.ObtenirListeChapitres()
            };

            MesEditionsChapitre chapitreSaisi;
            if (UIFormProxy<SaisieMesEditionsChapitreFormProxy>
                    .Instance.AfficheModalePourModification(paramSaisieMesEditionChapitre, out chapitreSaisi) == DialogResult.OK)
            {
                ArbreModule.ModifierChapitre(ArbreModule.NoeudSelectionne, chapitreSaisi);
                EstSauvegardePossible = true;
            }
        }

        /// <summary>
        /// Sous méthode pour modifier l'état courant
        /// </summary>
        private void ModifierEtat()
        {
            var paramSaisieMesEditionsEtat = new ParamSaisieMesEditionsEtat
            {
                ListeMesEditionsChapitre = ArbreModule.ObtenirListeChapitres(),
                TypePersonnalisation = TypePersonnalisation,
                MesEditionsChapitreId = ArbreModule.ObtenirChapitreCourant().Id,
                MesEditionsEtat = ArbreModule.NoeudSelectionne.Etat.Entity
            };
            // Criteria text before the edit, so CriteresEditionCouranteChanged can report both the
            // old and the new value.
            string ancienneListeCriteres = ArbreModule.NoeudSelectionne.Etat.Criteres;
            MesEditionsEtat editionSaisie;
            Guid chapitreEditionCreee;
            if (UIFormProxy<SaisieMesEditionsEtatFormProxy>
                    .Instance.AfficheModaleAjoutModification(paramSaisieMesEditionsEtat, out editionSaisie, out chapitreEditionCreee) == DialogResult.OK)
            {
                // ModifierEdition receives a freshly loaded generable list, a second service query
                // after the one inside EstEtatGenerable.
                editionSaisie.EstGenerable = EstEtatGenerable(editionSaisie);
                if (ArbreModule.ModifierEdition(
                        ArbreModule.NoeudSelectionne.ParentView as MesEditionsNoeudArbreUIView,
                        chapitreEditionCreee,
                        editionSaisie,
                        ChargerListeEtatsGenerables()))
                {
                    // Listeners are told about criteria changes only after ModifierEdition has
                    // accepted the edition.
                    CriteresEditionCouranteChanged(this, new CriteresEditionCouranteChangedEventArgs(ancienneListeCriteres, editionSaisie.Criteres));
                    // ajout 
                    if (!GuidHelper.IsEqual(paramSaisieMesEditionsEtat.MesEditionsChapitreId, chapitreEditionCreee))
                    {
                        // When the modal moved the edition to another chapter, it is selected
                        // there; otherwise the current item is refreshed in place.
                        ArbreModule.SelectionnerEdition(chapitreEditionCreee, editionSaisie.Id);
                    }//modification
                    else
                    {
                        CurrentItem.Refresh();
                    }
                    EstSauvegardePossible = true;
                }
            }
        }
        #endregion

        #region DupliquerParametrageComptableCommand

        /// <summary>
        /// Accesseur pour la commande DupliquerParametrageComptableCommand
        /// </summary>
        [DependOn("EstDossierPersonnalisePourCibleCourante")]
        [DependOn("EstParametrageClient")]
        public ViewCommand DupliquerParametrageComptableCommand
        {
            get
            {
                return GetValue(DupliquerParametrageComptableCommandProperty);
            }
        }
        /// <summary>
        /// Gestionnaire d'événement pour la méthode CanExecute de la commande DupliquerParametrageComptableCommand
        /// </summary>
        /// <param name="sender">instance à l'origine du message</param>
        /// <param name="e">arguments relatif au message</param>
        private static void DupliquerParametrageComptableCommandProperty_CanExecute(
            object sender,
            ViewCommandCanExecuteEventArgs<MesEditionsModule> e)
        {
            // Offered only on a personalised target while the client target is active; Execute
            // copies from the same dossier's ComptableDossierClient customisation.
            e.CanExecute = e.EntityView.EstDossierPersonnalisePourCibleCourante.HasValue
                            && e.EntityView.EstDossierPersonnalisePourCibleCourante.Value
                            && e.EntityView.EstParametrageClient;
        }

        /// <summary>
        /// Gestionnaire d'événement pour la méthode Execute de la commande DupliquerParametrageComptableCommand
        /// </summary>
        /// <param name="sender">instance à l'origine du message</param>
        /// <param name="e">arguments relatif au message</param>
        private static void DupliquerParametrageComptableCommandProperty_Execute(
            object sender,
            ViewCommandExecutedEventArgs<MesEditionsModule> e)
        {
            Wait.ShowWaitStatus();
            // The source must exist: the ComptableDossierClient customisation of the same dossier
            // is checked first, and a message is shown when there is none.
            BusinessResult<bool> br = ServiceProviderHelper<IMesEditionsService>.Instance.EstPersonnalise(
                                        e.EntityView.ContextDossier.DossierCourant.Id,
                                        TypePersonnalisation.ComptableDossierClient);
            if (e.EntityView.CheckBusinessResult(br))
            {
                if (br.Value)
                {
                    if (DialogBox.ShowMessage("ComptaGenerale.Editions.MesEditions.MesEditionsForm.MessageCopiePersonnalisationComptable",
                        MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                    {
                        BusinessResult br2 = ServiceProviderHelper<IMesEditionsService>.Instance.DupliquerParametrageComptable(
                                                    e.EntityView.ContextDossier.DossierCourant.Id);
                        if (e.EntityView.CheckBusinessResult(br2))
                        {
                            // Clearing the flag before the manager's save makes SaveExecuted write
                            // nothing, so the old tree does not overwrite the duplicated data on
                            // the service. The reload then shows that data.
                            e.EntityView.EstSauvegardePossible = false;
                            e.EntityView.ArbreModule.Manager.SaveExecutedDefault(e.EntityView);
                            e.EntityView.ArbreModule.Manager.LoadExecutedDefault(e.EntityView);
                        }
                    }
                }
                else
                {
                    DialogBox.ShowMessage("ComptaGenerale.Editions.MesEditions.MesEditionsForm.MessageDossierACopierNonPersoComptable", MessageBoxButton.OK);
                }
            }
        }
        #endregion

        #region CopieAutreDossierCommand

        /// <summary>
        /// Accesseur pour la commande CopieAutreDossierCommand
        /// </summary>
        [DependOn("EstDossierPersonnalisePourCibleCourante")]
        public ViewCommand CopieAutreDossierCommand
        {
            get
            {
                return GetValue(CopieAutreDossierCommandProperty);
            }
        }
        /// <summary>
        /// Gestionnaire d'événement pour la méthode CanExecute de la commande CopieAutreDossierCommand
        /// </summary>
        /// <param name="sender">instance à l'origine du message</param>
        /// <param name="e">arguments relatif au message</param>
        private static void CopieAutreDossierCommandProperty_CanExecute(
            object sender,
            ViewCommandCanExecuteEventArgs<MesEditionsModule> e)
        {
            e.CanExecute = e.EntityView.EstDossierPersonnalisePourCibleCourante.HasValue
                            && e.EntityView.EstDossierPersonnalisePourCibleCourante.Value;
        }

        /// <summary>
        /// Gestionnaire d'événement pour la méthode Execute de la commande CopieAutreDossierCommand
        /// </summary>
        /// <param name="sender">instance à l'origine du message</param>
        /// <param name="e">arguments relatif au message</param>
        private static void CopieAutreDossierCommandProperty_Execute(
            object sender,
            ViewCommandExecutedEventArgs<MesEditionsModule> e)
        {
            // The user picks one enterprise dossier; a cancelled or empty selection ends the
            // command.
            Wait.ShowWaitStatus();
            LookupHelper lookup = LookupHelper.CreateHelper();
            lookup.KindId = "CO.ChoixEntreprise.ChoixEntrepriseLookupKind";
            lookup.IsMultiSelection = false;
            if (lookup.ShowDialog() == DialogResult.OK && lookup.SelectedKeys.Count != 0)
            {
                Wait.ShowWaitStatus();
                BusinessResult<Compta.ComptaGenerale.Administrations.Dossiers.Dossier> br = ServiceProviderHelper<IDossierService>.Instance
                                                                                                    .ChargerDossierParId(
                                                                                                        (Guid)lookup.SelectedKeys[0],
                                                                                                        NiveauContenuDossier.Standard);

                if (e.EntityView.CheckBusinessResult(br))
                {
                    Wait.ShowWaitStatus();
                    // The source must be personalised for the same target type within its own
                    // domain; its code appears in the confirmation message.
                    BusinessResult<bool> br2 = ServiceProviderHelper<IMesEditionsService>.Instance.EstPersonnaliseAvecDomaine(
                                                        br.Value.Id,
                                                        e.EntityView.TypePersonnalisation,
                                                        br.Value.DomaineId);
                    if (e.EntityView.CheckBusinessResult(br2))
                    {
                        if (br2.Value)
                        {
                            if (DialogBox.ShowMessage(ApplicationResources.Instance.GetString("ComptaGenerale.Editions.MesEditions.MesEditionsForm.MessageCopiePersonnalisationAutreDossier", br.Value.Code),
                                                        MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                            {
                                // Copies from the source (id, domain and étalon flag) into the
                                // current dossier for the current target. It then clears the flag,
                                // lets the save pass without writing, and reloads, as the
                                // duplicate command does.
                                BusinessResult br3 = ServiceProviderHelper<IMesEditionsService>.Instance.CopierPersonnalisationDossier(
                                                           br.Value.Id,
                                                           br.Value.DomaineId,
                                                           br.Value.EstEtalon,
                                                           e.EntityView.ContextDossier.DossierCourant.Id,
                                                           e.EntityView.ContextDossier.DossierCourant.EstEtalon,
                                                           e.EntityView.TypePersonnalisation);
                                if (e.EntityView.CheckBusinessResult(br3))
                                {
                                    e.EntityView.EstSauvegardePossible = false;
                                    e.EntityView.ArbreModule.Manager.SaveExecutedDefault(e.EntityView);
                                    e.EntityView.ArbreModule.Manager.LoadExecutedDefault(e.EntityView);
                                }
                            }
                        }
                        else
                        {
                            DialogBox.ShowMessage("ComptaGenerale.Editions.MesEditions.MesEditionsForm.MessageDossierACopierNonPerso", MessageBoxButton.OK);
                        }
                    }
                }
            }
        }
        #endregion

        #region ChangerParametrageCommand

        /// <summary>
        /// Accesseur pour la commande ChangerParametrageCommand
        /// </summary>
        public ViewCommand ChangerParametrageCommand
        {
            get
            {
                return GetValue(ChangerParametrageCommandProperty);
            }
        }
        /// <summary>
        /// Gestionnaire d'événement pour la méthode Execute de la commande ChangerParametrageCommand
        /// </summary>
        /// <param name="sender">instance à l'origine du message</param>
        /// <param name="e">arguments relatif au message</param>
        private static void ChangerParametrageCommandProperty_Execute(
            object sender,
            ViewCommandExecutedEventArgs<MesEditionsModule> e)
        {
            // The target switches only after pending edits are saved or discarded. The toggle
            // changes TypePersonnalisation, and the reload reads the other target's customisation.
            if (e.EntityView.Sauvegarder())
            {
                e.EntityView.EstParametrageClient = !e.EntityView.EstParametrageClient;
                e.EntityView.ArbreModule.Manager.LoadExecutedDefault(e.EntityView);
            }
        }
        #endregion

        #region AfficherToutesEditionsCommand

        /// <summary>
        /// Accesseur pour la commande AfficherToutesEditionsCommand
        /// </summary>
        public ViewCommand AfficherToutesEditionsCommand
        {
            get
            {
                return GetValue(AfficherToutesEditionsCommandProperty);
            }
        }

        /// <summary>
        /// Gestionnaire d'événement pour la méthode Execute de la commande AfficherToutesEditionsCommand
        /// </summary>
        /// <param name="sender">instance à l'origine du message</param>
        /// <param name="e">arguments relatif au message</param>
        private static void AfficherToutesEditionsCommandProperty_Execute(
            object sender,
            ViewCommandExecutedEventArgs<MesEditionsModule> e)
        {
            // No CanExecute is registered for this toggle; its Changed handler pushes the new
            // value to the loaded nodes.
            e.EntityView.AfficherToutesEditions = !e.EntityView.AfficherToutesEditions;
        }
        #endregion

        #region LookupPeriodeCommand

        /// <summary>
        /// Accesseur pour la commande LookupPeriodeCommand
        /// </summary>
        public ViewCommand LookupPeriodeCommand
        {
            get
            {
                return GetValue(LookupPeriodeCommandProperty);
            }
        }
        /// <summary>
        /// Gestionnaire d'événement pour la méthode CanExecute de la commande LookupPeriodeCommand
        /// </summary>
        /// <param name="sender">instance à l'origine du message</param>
        /// <param name="e">arguments relatif au message</param>
        private static void LookupPeriodeCommandeProperty_CanExecute(
            object sender,
            ViewCommandCanExecuteEventArgs<MesEditionsModule> e)
        {
            // The period picker is enabled only while an état node is selected.
            e.CanExecute = e.EntityView.ArbreModule.NoeudSelectionne != null
                            && e.EntityView.ArbreModule.NoeudSelectionne.EstEtat.HasValue
                            && e.EntityView.ArbreModule.NoeudSelectionne.EstEtat.Value;
        }

        /// <summary>
        /// Gestionnaire d'événement pour la méthode Execute de la commande LookupPeriodeCommand
        /// </summary>
        /// <param name="sender">instance à l'origine du message</param>
        /// <param name="e">arguments relatif au message</param>
        private static void LookupPeriodeCommandProperty_Execute(
            object sender,
            ViewCommandExecutedEventArgs<MesEditionsModule> e)
        {
            // The modal receives the cached working periods. On OK, the dates, the N-1/N-2 ranges
            // and the situation ids are recomputed from that same list, the filter is resent and
            // the view refreshed.
            if (UIFormProxy<SelectionPeriodesTravailFormProxy>.Instance.OuvrirSelectionPeriodesTravail(e.EntityView.ListePeriodesTravail) == DialogResult.OK)
            {
                e.EntityView.MettreAJourPeriodesFiltre(e.EntityView.ListePeriodesTravail);
                e.EntityView.EditionModule.MettreAJourFiltre(e.EntityView.FiltreEditionPourMoteur);
                e.EntityView.Refresh();
            }
        }
        #endregion

        #region SauvegarderPersonnalisationCommand

        /// <summary>
        /// Accesseur pour la commande SauvegarderPersonnalisationCommand
        /// </summary>
        [DependOn("EstSauvegardePossible")]
        public ViewCommand SauvegarderPersonnalisationCommand
        {
            get
            {
                return GetValue(SauvegarderPersonnalisationCommandProperty);
            }
        }
        /// <summary>
        /// Gestionnaire d'événement pour la méthode CanExecute de la commande SauvegarderPersonnalisationCommand
        /// </summary>
        /// <param name="sender">instance à l'origine du message</param>
        /// <param name="e">arguments relatif au message</param>
        private static void SauvegarderPersonnalisationCommandProperty_CanExecute(
            object sender,
            ViewCommandCanExecuteEventArgs<MesEditionsModule> e)
        {
            // Save is available exactly while tree edits are pending.
            e.CanExecute = e.EntityView.EstSauvegardePossible;
        }

        /// <summary>
        /// Gestionnaire d'événement pour la méthode Execute de la commande SauvegarderPersonnalisationCommand
        /// </summary>
        /// <param name="sender">instance à l'origine du message</param>
        /// <param name="e">arguments relatif au message</param>
        private static void SauvegarderPersonnalisationCommandProperty_Execute(
            object sender,
            ViewCommandExecutedEventArgs<MesEditionsModule> e)
        {
            if (DialogBox.ShowMessage(
                        "ComptaGenerale.Editions.MesEditions.MesEditionsForm.ConfirmationSauvegarde",
                        MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                // The flag is cleared only when the save succeeds, so a failed save can be
                // retried.
                if (e.EntityView.ArbreModule.Manager.SaveExecutedDefault(e.EntityView))
                {
                    e.EntityView.EstSauvegardePossible = false;
                }
            }
        }
        #endregion
        #endregion
    }
}

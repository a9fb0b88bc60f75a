using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.Common.DonneeParametrees;
using Lanlavik.Compta.Common.PDF;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Preference;
using Lanlavik.Compta.ComptaGenerale.Editions.Preferences;
using Lanlavik.Compta.ComptaGenerale.Editions.UIRules;
using Lanlavik.Compta.ComptaGenerale.Editions.Views;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Diagnostics.Tracing;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Editions {
    /// <summary>
    /// View du module des éditions.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1009", Justification = "Désigne la classe php et système")]
    public class EditionModule : CFGIPCustomAvecFiltreModule<EditionUI, FiltresEditionUI, FiltresEditionUIView>
    {
        #region Propriétés

        /// <summary>
        /// Contexte des ressources des erreurs des éditions.
        /// </summary>
        private const string Cst_ResourcesContextErrors = "ComptaGenerale.Editions.MoteurImpression.EditionsErrors";

        /// <summary>
        /// Contexte des ressources du formulaire de génération de document.
        /// </summary>
        private const string Cst_ResourcesContext = "ComptaGenerale.Editions.MoteurImpression.GenerationDocumentForm";

        /// <summary>
        /// Clé du message de copie PDF non copiée dans la GED.
        /// </summary>
        private const string Cst_CopiePDFNonCopieDansGED = ".CopiePDFNonCopieDansGED";

        /// <summary>
        /// Clé du titre de choix du fichier d'exportation.
        /// </summary>
        private const string Cst_ChoixFichierExportation = ".ChoixFichierExportation";

        /// <summary>
        /// Description de la donnée liée à l'objet maître/parent.
        /// </summary>
        internal static readonly ObjectDescription<EditionModule> Description = new ObjectDescription<EditionModule>(ObjectScope.Private);

        /// <summary>
        /// Module d'édition
        /// </summary>
        private IEditionModule _moduleOwner;

        /// <summary>
        /// Module d'édition
        /// </summary>
        protected override IHandlersRepository ParentHandlersRepository
        {
            get
            {
                return _moduleOwner as IHandlersRepository;
            }
        }

        /// <summary>
        /// Instance de l'entité métier.
        /// </summary>
        public static readonly EntityInstanceProperty<EditionUI, EditionModule> EditionModuleInstance = new EntityInstanceProperty<EditionUI, EditionModule>();

        /// <summary>
        /// Propriété ParametresExportation.
        /// </summary>
        public static readonly EntityReferenceProperty<EditionUI, EditionModule, ParametresExportationEdition, ParametresExportationEditionView> ParametresExportationProperty =
            new EntityReferenceProperty<EditionUI, EditionModule, ParametresExportationEdition, ParametresExportationEditionView>("ParametresExportation");

        /// <summary>
        /// Propriété ParametresRendu
        /// </summary>
        public static readonly EntityReferenceProperty<EditionUI, EditionModule, ParametresRenduEdition, ParametresRenduEditionView> ParametresRenduProperty =
            new EntityReferenceProperty<EditionUI, EditionModule, ParametresRenduEdition, ParametresRenduEditionView>("ParametresRendu");

        /// <summary>
        /// Propriété TypeEditionCourant.
        /// </summary>
        public static readonly ViewValueProperty<EditionModule, TypeEditionModuleBase> TypeEditionCourantProperty =
            new ViewValueProperty<EditionModule, TypeEditionModuleBase>("TypeEditionCourant");

        /// <summary>
        /// Propriété SaisieComplementaireCommand.
        /// </summary>
        [SuppressMessage("Microsoft.MSInternal", "CA903", Justification = "Les schémas ne sont pas des assemblies système, en plus ce sont des PropertyDescription et elles doivent être présentes dans la couche UI")]
        public static readonly ViewCommandProperty<EditionModule> AfficherSaisieComplementaireCommandProperty =
            new ViewCommandProperty<EditionModule>(
                "AfficherSaisieComplementaireCommand",
                AfficherSaisieComplementaireCommandPropertyExecute,
                AfficherSaisieComplementaireCommandPropertyCanExecute);

        /// <summary>
        /// Propriété AfficherApercuCommand.
        /// </summary>
        [SuppressMessage("Microsoft.MSInternal", "CA903", Justification = "Les schémas ne sont pas des assemblies système, en plus ce sont des PropertyDescription et elles doivent être présentes dans la couche UI")]
        public static readonly ViewCommandProperty<EditionModule> AfficherApercuCommandProperty =
            new ViewCommandProperty<EditionModule>(
                "AfficherApercuCommand",
                AfficherApercuCommandPropertyExecute,
                AfficherApercuCommandPropertyCanExecute);

        /// <summary>
        /// Propriété ImprimerCommand.
        /// </summary>
        [SuppressMessage("Microsoft.MSInternal", "CA903", Justification = "Les schémas ne sont pas des assemblies système, en plus ce sont des PropertyDescription et elles doivent être présentes dans la couche UI")]
        public static readonly ViewCommandProperty<EditionModule> ImprimerCommandProperty =
            new ViewCommandProperty<EditionModule>(
                "ImprimerCommand",
                ImprimerCommandPropertyExecute,
                ImprimerCommandPropertyCanExecute);

        /// <summary>
        /// Propriété ImprimerRapideCommand.
        /// </summary>
        [SuppressMessage("Microsoft.MSInternal", "CA903", Justification = "Les schémas ne sont pas des assemblies système, en plus ce sont des PropertyDescription et elles doivent être présentes dans la couche UI")]
        public static readonly ViewCommandProperty<EditionModule> ImprimerRapideCommandProperty =
            new ViewCommandProperty<EditionModule>(
                "ImprimerRapideCommand",
                ImprimerRapideCommandPropertyExecute,
                ImprimerRapideCommandPropertyCanExecute);

        /// <summary>
        /// Propriété StockerGEDCommand.
        /// </summary>
        [SuppressMessage("Microsoft.MSInternal", "CA903", Justification = "Les schémas ne sont pas des assemblies système, en plus ce sont des PropertyDescription et elles doivent être présentes dans la couche UI")]
        public static readonly ViewCommandProperty<EditionModule> StockerGEDCommandProperty =
            new ViewCommandProperty<EditionModule>(
                "StockerGEDCommand",
                StockerGEDCommandPropertyExecute,
                StockerGEDCommandPropertyCanExecute);

        /// <summary>
        /// Propriété EnvoyerMailCommand.
        /// </summary>
        [SuppressMessage("Microsoft.MSInternal", "CA903", Justification = "Les schémas ne sont pas des assemblies système, en plus ce sont des PropertyDescription et elles doivent être présentes dans la couche UI")]
        public static readonly ViewCommandProperty<EditionModule> EnvoyerMailCommandProperty =
            new ViewCommandProperty<EditionModule>(
                "EnvoyerMailCommand",
                EnvoyerMailCommandPropertyExecute,
                EnvoyerMailCommandPropertyCanExecute);

        /// <summary>
        /// Propriété GenererPDFCommand.
        /// </summary>
        [SuppressMessage("Microsoft.MSInternal", "CA903", Justification = "Les schémas ne sont pas des assemblies système, en plus ce sont des PropertyDescription et elles doivent être présentes dans la couche UI")]
        public static readonly ViewCommandProperty<EditionModule> GenererPDFCommandProperty =
            new ViewCommandProperty<EditionModule>(
                "GenererPDFCommand",
                GenererPDFCommandPropertyExecute,
                GenererPDFCommandPropertyCanExecute);

        /// <summary>
        /// Propriété GenererExcelCommand.
        /// </summary>
        [SuppressMessage("Microsoft.MSInternal", "CA903", Justification = "Les schémas ne sont pas des assemblies système, en plus ce sont des PropertyDescription et elles doivent être présentes dans la couche UI")]
        public static readonly ViewCommandProperty<EditionModule> GenererExcelCommandProperty =
            new ViewCommandProperty<EditionModule>(
                "GenererExcelCommand",
                GenererExcelCommandPropertyExecute,
                GenererExcelCommandPropertyCanExecute);

        /// <summary>
        /// Propriété GenererAutreFormatCommand.
        /// </summary>
        [SuppressMessage("Microsoft.MSInternal", "CA903", Justification = "Les schémas ne sont pas des assemblies système, en plus ce sont des PropertyDescription et elles doivent être présentes dans la couche UI")]
        public static readonly ViewCommandProperty<EditionModule> GenererAutreFormatCommandProperty =
            new ViewCommandProperty<EditionModule>(
                "GenererAutreFormatCommand",
                GenererAutreFormatCommandPropertyExecute,
                GenererAutreFormatCommandPropertyCanExecute);

        /// <summary>
        /// Paramètres d'impression
        /// </summary>
        protected Reporting.Rendering.PrinterSettings PrinterSettings { get; set; }

        /// <summary>
        /// Qualité d'impression par défaut
        /// </summary>
        private QualiteImpression? _qualiteParDefaut;

        /// <summary>
        /// Liste des types d'édition.
        /// </summary>
        public List<TypeEditionModuleBase> ListeTypeEdition { get; private set; }

        /// <summary>
        /// Paramètres d'exportation des éditions.
        /// </summary>
        public ParametresExportationEditionView ParametresExportation { get { return GetValue(ParametresExportationProperty); } }

        /// <summary>
        /// Paramètres de rendu des éditions.
        /// </summary>
        public ParametresRenduEditionView ParametresRendu { get { return GetValue(ParametresRenduProperty); } }

        /// <summary>
        /// Type d'édition courant.
        /// </summary>
        public TypeEditionModuleBase TypeEditionCourant { get { return GetValue(TypeEditionCourantProperty); } set { SetValue(TypeEditionCourantProperty, value); } }

        /// <summary>
        /// Indique si la visualisation est modale.
        /// </summary>
        public bool VisualisationModale { get; set; }

        /// <summary>
        /// Indique si le cache des états doit être mis à jour.
        /// </summary>
        public bool MajCacheEtat { get; set; }

        /// <summary>
        /// Indique si le contrôle de sélection d'état est utilisé.
        /// </summary>
        public bool EstSelectionEtatUIControlUtilise { get; set; }

        /// <summary>
        /// Indique si la saisie complémentaire est possible.
        /// </summary>
        public RightType SaisieComplementaireRightType
        {
            get
            {
                return MethodeGetSaisieComplementaireRightType();
            }
        }

        /// <summary>
        /// Indique si la visualisation de la liste déroulante des documents archivés dans la GED est possible.
        /// Uniquement si l'état est stockable dans la GED (hors itsa <=> PARTENAIRE31.Code <> '' ).
        /// </summary>
        [DependOn("TypeEditionCourant.IdentifiantEtat.Code")]
        public RightType GestionDocumentsRightType
        {
            get
            {
                // The code is only read when both the current type and its state identifier exist,
                // so a missing selection gives ReadOnly instead of throwing.
                if (TypeEditionCourant != null && TypeEditionCourant.IdentifiantEtat != null && !TypeEditionCourant.IdentifiantEtat.Code.IsNullOrEmpty())
                {
                    return RightType.Update;
                }
                else
                {
                    return RightType.ReadOnly;
                }
            }
        }

        /// <summary>
        /// Niveau d'affichage de la liste déroulante contenant les destinations des documents qui peuvent être stockés dans la GED.
        /// </summary>
        public static RightType StockageGEDRightType
        {
            get
            {
                RightType resultat = RightType.Update;
                if (ApplicationHelper.EstTortaliaLive())
                {
                    resultat = RightType.Hidden;
                }

                return resultat;
            }
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Constructeur, il est nécessaire de lui fournir le type du module parent
        /// </summary>
        public EditionModule()
            : base(UIModuleBaseOptions.NotNotifyEditing)
        {
            VisualisationModale = false;
            TypeEditionCourantProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<EditionUI, EditionModule, TypeEditionModuleBase>>(TypeEditionCourantPropertyChanged);
            // These handlers are attached to static property descriptors, so every type-edition
            // instance raises them; the handlers filter on the current type where it matters.
            TypeEditionModuleBase.IdentifiantEtatProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<TypeEditionUI, TypeEditionModuleBase, IdentifiantEtat>>(IdentifiantEtatPropertyChanged);
            TypeEditionModuleBase.ListeIdEtatFormeProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<TypeEditionUI, TypeEditionModuleBase, List<Guid>>>(ListeIdEtatFormePropertyChanged);
            MajCacheEtat = true;
            EstSelectionEtatUIControlUtilise = true;
        }

        /// <summary>
        /// Initialisation
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();
            // The rendering defaults are one copy, no PDF copy and start at page 1, with the
            // quality from preferences, which triggers the preference load on first use.
            Entity.ParametresRendu = new ParametresRenduEdition()
            {
                Qualite = QualiteParDefaut,
                NbCopie = 1,
                CopiePDF = false,
                NoPageDebut = 1
            };

            // Where the application runs as Tortalia Live, PDF copy to the GED is hidden,
            // matching StockageGEDRightType.
            if (ApplicationHelper.EstTortaliaLive())
            {
                ParametresRendu.CopiePDFDansGEDRightType = Lanlavik.Rights.RightType.Hidden;
            }

            Entity.ParametresExportation = new ParametresExportationEdition();
            BusinessResult<Reporting.Rendering.PrinterSettings> resultat = ImprimanteHelper.ObtenirImprimanteCompta();
            // When the accounting printer cannot be obtained, the error is shown and
            // PrinterSettings stays null, which disables the standard print command path.
            if (CheckBusinessResult(resultat))
            {
                this.PrinterSettings = resultat.Value;
            }
        }

        /// <summary>
        /// Initialisation du module owner de ce module enfant
        /// Ce module owner donne accès aux propriétés permettant d'afficher les menus et aussi les pages pour la recherche des états.
        /// </summary>
        /// <param name="module">Module Parent</param>
        public void InitializeModuleOwner(IEditionModule module)
        {
            _moduleOwner = module;
        }

        /// <summary>
        /// Méthode permettant d'initialiser les éditions avec le code de l'état souhaité.
        /// </summary>
        /// <param name="etat">Etat.</param>
        /// <param name="criteresEdition">Critères d'édition.</param>
        /// <param name="filtresEdition">filtres d'édition.</param>
        /// <param name="utiliserDonneesParametrees">Utiliser ou non les données paramétrées.</param>
        public void InitialiserEditions(Etat etat, CriteresEditionBase criteresEdition, FiltresEditionUI filtresEdition, UtiliserValeursBase utiliserDonneesParametrees)
        {
            if (etat != null)
            {
                InitialiserEditions(etat.TypeEtat, criteresEdition, filtresEdition, utiliserDonneesParametrees, false);
                BeginEdit();
                TypeEditionCourant = ListeTypeEdition[0];
                IdentifiantEtat identifiantEtat = TypeEditionCourant.EtatEditionQueryDataProvider.DonnerIdentifiantEtatParEtat(etat);
                BusinessResult mettreAJourEtatCourant = MettreAJourEtatCourant(identifiantEtat);
                CheckBusinessResult(mettreAJourEtatCourant);
            }
        }

        /// <summary>
        /// Méthode permettant d'initialiser les éditions avec une liste d'état.
        /// </summary>
        /// <param name="typeEdition">Type d'édition.</param>
        /// <param name="criteresEdition">Critères d'édition.</param>
        /// <param name="filtresEdition">filtres d'édition.</param>
        /// <param name="utiliserDonneesParametrees">Utiliser ou non les données paramétrées.</param>
        /// <param name="defaut">Indique s'il s'agit du chargement des valeurs par défaut «true» ou non «false».</param>        
        public void InitialiserEditions(TypeEtat typeEdition, CriteresEditionBase criteresEdition, FiltresEditionUI filtresEdition, UtiliserValeursBase utiliserDonneesParametrees, bool defaut)
        {
            if (filtresEdition != null)
            {
                Filtres.SetValues(filtresEdition, true);
                Filtres.EndEdit();
            }

            InitialiserTypeEdition(typeEdition, criteresEdition, utiliserDonneesParametrees, defaut);
        }

        /// <summary>
        /// Méthode permettant d'initialiser le type d'édition.
        /// </summary>
        /// <param name="typeEdition">Type d'édition.</param>
        /// <param name="criteresEdition">Critères d'édition.</param>
        /// <param name="utiliserDonneesParametrees">Utiliser ou non les données paramétrées.</param>
        /// <param name="defaut">Indique s'il s'agit du chargement des valeurs par défaut «true» ou non «false».</param>
        public void InitialiserTypeEdition(TypeEtat typeEdition, CriteresEditionBase criteresEdition, UtiliserValeursBase utiliserDonneesParametrees, bool defaut)
        {
            // Reuse path: when the single cached type already matches the requested one, only the
            // class of entries, context, parameterized data and criteria are refreshed, which
            // keeps its current state selection instead of rebuilding it through the factory.
            if (ListeTypeEdition != null && ListeTypeEdition.Count > 0 && ListeTypeEdition[0].TypeEdition == typeEdition)
            {
                ListeTypeEdition[0].BeginEdit();
                ListeTypeEdition[0].ClasseEcriture = Filtres.ClasseEcriture;

                ListeTypeEdition[0].ContexteTravail = utiliserDonneesParametrees?.ContexteSource;

                ListeTypeEdition[0].EndEdit();
                // Set after EndEdit, unlike ClasseEcriture and ContexteTravail, so it is not part
                // of the edit transaction just committed; InitialiserCriteres then sees the new
                // value.
                ListeTypeEdition[0].UtiliserDonneesParametrees = utiliserDonneesParametrees;
                ListeTypeEdition[0].InitialiserCriteres(criteresEdition, defaut, MajCacheEtat);
            }
            else
            {
                TypeEditionModuleBase type = TypeEditionModuleFactory.GetTypeEditionModule(this, typeEdition, Filtres.ClasseEcriture, utiliserDonneesParametrees?.ContexteSource);
                type.UtiliserDonneesParametrees = utiliserDonneesParametrees;
                type.InitialiserCriteres(criteresEdition, defaut, MajCacheEtat);
                if (ListeTypeEdition == null)
                {
                    ListeTypeEdition = new List<TypeEditionModuleBase>();
                }
                else
                {
                    ListeTypeEdition.Clear();
                }

                ListeTypeEdition.Add(type);
            }
        }

        /// <summary>
        /// Mettre a jour l'état courant à partir d'un identifiant état.
        /// </summary>
        /// <param name="identEtat">Identifiant de l'état.</param>
        /// <returns>Le résultat métier.</returns>
        public BusinessResult MettreAJourEtatCourant(IdentifiantEtat identEtat)
        {
            BusinessResult resultat = new BusinessResult();
            // Nothing is reloaded when the requested state is the one already selected, and an
            // empty successful result is returned.
            if (!EditionsRules.IdentifiantEtatIdentique(TypeEditionCourant.IdentifiantEtat, identEtat))
            {
                BusinessResult<IEnumerable<Etat>> listeEtat;
                // The cache flag is passed inverted here and as-is to the loader below, so when
                // MajCacheEtat is true the list is read with a cache refresh.
                EtatQuery query = EditionsUIRules.DeterminerEtatQuery(TypeEditionCourant.TypeEdition, TypeEditionCourant.ClasseEcriture, TypeEditionCourant.ContexteTravail, Filtres.ChargerEtatCtrlCoherence, !MajCacheEtat);
                listeEtat = TypeEditionCourant.EtatEditionQueryDataProvider.ChargerListeEtatParQuery(query, TypeEditionCourant.UtiliserDonneesParametrees, MajCacheEtat);

                resultat.Merge(listeEtat);
                if (resultat.IsSuccess)
                {
                    Etat etat = listeEtat.Value.FirstOrDefault(et => EditionsRules.EstEtatCorrespondAIdentifiantEtat(et, identEtat));
                    if (etat != null)
                    {
                        // BeginEdit is only called when no edit is open, because the type may
                        // already be in edit mode from an earlier change; IdentifiantEtat is then
                        // assigned within that edit.
                        if (!TypeEditionCourant.IsEditing)
                        {
                            TypeEditionCourant.BeginEdit();
                        }

                        TypeEditionCourant.IdentifiantEtat = TypeEditionCourant.EtatEditionQueryDataProvider.DonnerIdentifiantEtatParEtat(etat);
                    }
                    else
                    {
                        // When the state is not in the accessible list, the selection is cleared,
                        // the commands are refreshed so they reflect having no state, and an error
                        // naming the requested code is returned.
                        if (!TypeEditionCourant.IsEditing)
                        {
                            TypeEditionCourant.BeginEdit();
                        }

                        TypeEditionCourant.IdentifiantEtat = null;
                        RafraichirCommand();
                        resultat.Violations.Add(COBusinessErrorKinds.DonneeIncorrecte, BusinessViolationLevel.Error, ApplicationResources.Instance.GetString("ComptaGenerale.Editions.MoteurImpression.EditionsErrors.EtatNonAccessible"), identEtat.Code);
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Mettre a jour l'état pour l'exploitation mes éditions
        /// Objectif est d'afficher l'état dans le formulaire des éditions pour l'exploitation mes etats.        
        /// </summary>
        /// <param name="identEtat">Identifiant état.</param>
        /// <param name="criteresEdition">Critère d'édition.</param>
        /// <param name="utiliserDonneesParametrees">Utilisation des données paramétrées</param>
        public void MettreAJourEtatMesEditions(IdentifiantEtat identEtat, CriteresEditionBase criteresEdition, UtiliserValeursBase utiliserDonneesParametrees)
        {
            InitialiserTypeEdition(identEtat.TypeEtat, criteresEdition, utiliserDonneesParametrees, false);
            BeginEdit();
            // BeginEdit on the module must precede setting TypeEditionCourant so the change is
            // made inside an edit; the changed handler then updates the edition context before the
            // state is looked up.
            TypeEditionCourant = ListeTypeEdition[0];
            CheckBusinessResult(MettreAJourEtatCourant(identEtat));
        }

        /// <summary>
        /// Application du filtre de la classe d'écriture.
        /// </summary>
        protected override void AppliquerFiltre()
        {
            // Only types whose class of entries differs from the filter are touched; each one gets
            // its default state again, because the previous state may not exist for the new class.
            foreach (TypeEditionModuleBase type in ListeTypeEdition.Where(t => t.ClasseEcriture != Filtres.ClasseEcriture))
            {
                type.Entity.ClasseEcriture = Filtres.ClasseEcriture;
                type.DefinirIdentifiantEtatParDefaut();
                type.EndEdit();
                type.Refresh();
            }
        }

        /// <summary>
        /// Réinitialiser les filtres.
        /// </summary>
        protected override void ReinitialiserFiltre()
        {
            if (Filtres != null)
            {
                Filtres.CancelEdit();
            }
        }

        /// <summary>
        /// Création de filtre
        /// </summary>
        /// <returns>Une entity de FiltresEditionUI</returns>
        protected override FiltresEditionUI CreerFiltreEntity()
        {
            FiltresEditionUI filtresEdition = new FiltresEditionUI();
            ValoriserFiltreParDefaut(filtresEdition);
            return filtresEdition;
        }

        /// <summary>
        /// Valorise le filtre par défaut
        /// </summary>
        /// <param name="filtresEdition">filtres édition à valoriser</param>
        public void ValoriserFiltreParDefaut(FiltresEditionUI filtresEdition)
        {
            // Valorisation après chargement du filtre de la date de début, fin N, n-1 et n-2
            filtresEdition.ClasseEcriture = ClasseEcritureEtat.ClasseGeneraleSansANSDARAV;
            filtresEdition.GestionExtraComptable = false;
            filtresEdition.DateDebutN = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DateDebutExerciceParDefaut;
            filtresEdition.DateFinN = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DateFinExerciceParDefaut;

            BusinessResult<List<Exercice>> resultat = ExerciceDataProvider.ChargerListeExercice(EntreeComptaUIContext.DefaultContext.DossierId);
            if (CheckBusinessResult(resultat) && resultat.Value != null)
            {
                // The N-1 fiscal year is the one whose end date is the day before N starts,
                // compared without time of day. Example: N starting on 1 January gives an N-1
                // ending on 31 December of the previous year. If no fiscal year ends exactly there
                // (gap or missing year), N-1 and N-2 stay unset.
                Exercice nMoinsUn = resultat.Value.Where(e => DateHelper.IsEqualTo(e.DtFin, filtresEdition.DateDebutN.AddDays(-1), Lanlavik.DateComparisonType.DateOnly)).FirstOrDefault();
                if (nMoinsUn != null)
                {
                    filtresEdition.DateDebutNMoinsUn = nMoinsUn.DtDeb;
                    filtresEdition.DateFinNMoinsUn = nMoinsUn.DtFin;

                    // N-2 is searched the same way from the start of N-1, so it is only looked for
                    // when N-1 was found; a break in the chain stops at the first missing year.
                    Exercice nMoinsDeux = resultat.Value.Where(e => DateHelper.IsEqualTo(e.DtFin, filtresEdition.DateDebutNMoinsUn.Value.AddDays(-1), Lanlavik.DateComparisonType.DateOnly)).FirstOrDefault();
                    if (nMoinsDeux != null)
                    {
                        filtresEdition.DateDebutNMoinsDeux = nMoinsDeux.DtDeb;
                        filtresEdition.DateFinNMoinsDeux = nMoinsDeux.DtFin;
                    }
                }
            }
        }

        /// <summary>
        /// Met à jour le filtre éditions des éditions et des critères d'éditions.
        /// </summary>
        /// <param name="filtresEdition">Filtre Edition</param>
        public void MettreAJourFiltre(FiltresEditionUI filtresEdition)
        {
            if (filtresEdition != null)
            {
                Filtres.SetValues(filtresEdition, true);
                Filtres.EndEdit();

                FiltresCriteresEditionsEventArgs args = new FiltresCriteresEditionsEventArgs();
                args.Filtres = filtresEdition;
                ContexteInstance.InstanceFor<UINotifier<FiltresCriteresEditionsEventArgs>>(FiltresCriteresEditionsUINotifier.Description).Notify(args);
            }
        }

        /// <summary>
        /// Méthode appelée lors du changement du type Edition Courant.
        /// </summary>
        /// <param name="sender"> Objet </param>
        /// <param name="e">Evénements</param>
        private void TypeEditionCourantPropertyChanged(Object sender, UpdatablePropertyChangedEventArgs<EditionUI, EditionModule, TypeEditionModuleBase> e)
        {
            e.EntityView.UpdateContexteEdition(e.CurrentValue);
            // The GED right depends on the current state code, so it is raised explicitly whenever
            // the type or its state changes.
            RaisePropertyChanged("GestionDocumentsRightType");
        }
        
        /// <summary>
        /// Méthode appelée lors du changement de l'identifiant état.
        /// </summary>
        /// <param name="sender"> Objet </param>
        /// <param name="e">Evénements</param>
        private void IdentifiantEtatPropertyChanged(Object sender, UpdatablePropertyChangedEventArgs<TypeEditionUI, TypeEditionModuleBase, IdentifiantEtat> e)
        {
            // The context is only rebuilt when a state is selected and it actually differs from
            // the previous one; clearing the state to null only refreshes the GED right below.
            if (e.CurrentValue != null && !EditionsRules.IdentifiantEtatIdentique(e.CurrentValue, e.OldValue))
            {
                UpdateContexteEdition(e.EntityView);
            }
            
            RaisePropertyChanged("GestionDocumentsRightType");
        }

        /// <summary>
        /// Méthode appelée lors du changement de la liste des identifiants état forme.
        /// </summary>
        /// <param name="sender"> Objet </param>
        /// <param name="e">Evénements</param>
        private void ListeIdEtatFormePropertyChanged(Object sender, UpdatablePropertyChangedEventArgs<TypeEditionUI, TypeEditionModuleBase, List<Guid>> e)
        {
            RafraichirCommand();
        }

        /// <summary>
        /// Met à jour les éléments dépendant de l'edition courante
        /// </summary>
        /// <param name="typeEditionModule"> Module de l'édition</param>        
        private void UpdateContexteEdition(TypeEditionModuleBase typeEditionModule)
        {
            Etat etat = null;
            // Changes raised by a type other than the current one, or with no state, leave etat
            // null, which hides every year column and resets rendering to the no-state case.
            if (typeEditionModule == TypeEditionCourant && typeEditionModule.IdentifiantEtat != null)
            {
                etat = TypeEditionCourant.EtatEditionQueryDataProvider.DonnerEtatParIdentifiantEtat(typeEditionModule.IdentifiantEtat);

                // Assumes the state returned for a selected identifier is never null; a null here
                // would throw.
                if (etat.Version.EstMultidestinataires)
                {
                    TypeEditionCourant.DestinataireRightType = RightType.Update;
                }
                else
                {
                    TypeEditionCourant.DestinataireRightType = RightType.ReadOnly;
                }
            }

            UpdateFiltresEdition(etat);
            UpdateParametresRendu(etat);
            RafraichirCommand();
        }

        /// <summary>
        /// Met à jour les éléments d'édition des filtres.
        /// </summary>
        /// <param name="etat"> Etat sélectionné </param>
        private void UpdateFiltresEdition(Etat etat)
        {
            if (etat != null)
            {
                // NbAnnees decides which fiscal year columns are editable. Example: NbAnnees = 2
                // shows N and N-1 and hides N-2; 0 hides all three.
                Filtres.NVisibility = (etat.Version.NbAnnees >= 1) ? RightType.Update : RightType.Hidden;
                Filtres.NMoinsUnVisibility = (etat.Version.NbAnnees >= 2) ? RightType.Update : RightType.Hidden;
                Filtres.NMoinsDeuxVisibility = (etat.Version.NbAnnees >= 3) ? RightType.Update : RightType.Hidden;
            }
            else
            {
                Filtres.NVisibility = RightType.Hidden;
                Filtres.NMoinsUnVisibility = RightType.Hidden;
                Filtres.NMoinsDeuxVisibility = RightType.Hidden;
            }
        }

        /// <summary>
        /// Met à jour les éléments d'édition des paramètres de rendu.
        /// </summary>
        /// <param name="etat"> Etat sélectionné </param>
        private void UpdateParametresRendu(Etat etat)
        {
            if (ParametresRendu != null)
            {
                // Opens an edit only when none is open, so the rules below write into
                // UpdatingEntity without starting a nested edit.
                if (!ParametresRendu.IsEditing)
                {
                    ParametresRendu.BeginEdit();
                }

                ParametresRenduEditionUIRules.MettreAJourCopiePDF(etat, ParametresRendu);
                ParametresRenduEditionUIRules.MettreAJourQualiteVisuel(etat, QualiteParDefaut, ParametresRendu);
            }
        }

        /// <summary>
        /// Met à jour les éléments d'édition des paramètres d'exportation.
        /// </summary>
        /// <param name="typeEditionModule"> Module de l'édition</param>
        private void UpdateParametresExportation(TypeEditionModuleBase typeEditionModule)
        {
            // The wait status is always turned off in finally, even when a rule throws, so the
            // cursor is not left busy.
            Wait.EnableWaitStatus();
            try
            {
                BusinessResult miseAJourResult = ParametresExportationEditionUIRules.MettreAjourValiditeParametrage(Entity.ParametresExportation);
                // The XML/RTF/Excel permissions are only computed when the export settings were
                // judged valid.
                if (CheckBusinessResult(miseAJourResult))
                {
                    CheckBusinessResult(ParametresExportationEditionUIRules.MettreAJourAutorisationXMLRTFExcel(typeEditionModule, FormeDataProvider, Entity.ParametresExportation));
                }
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }

        /// <summary>
        /// Création du moteur d'editions.
        /// </summary>
        /// <param name="listeEtatFormes">Liste des états formés.</param>
        /// <returns>résultat métier de la création du moteur d'éditions Compta.</returns>
        private BusinessResult<MoteurEditionCompta> CreerMoteurEditionCompta(List<Guid> listeEtatFormes)
        {
            BusinessResult<MoteurEditionCompta> resultatMoteurEditionCompta = new BusinessResult<MoteurEditionCompta>();
            BusinessResult<List<EtatForme>> resultatListEtatForme =
                ParametresExportationEditionUIRules.ObtenirListeEtatFormePourEdition(
                FormeDataProvider,
                TypeEditionCourant.EtatFormeQueryDataProvider,
                listeEtatFormes,
                ParametresExportation.Entity.TypeExportation);
            resultatMoteurEditionCompta.Merge(resultatListEtatForme);

            // The usable-forms filter only runs on a non-empty successful list; an empty list
            // falls through to the "state without form" error below.
            if (resultatMoteurEditionCompta.IsSuccess && resultatListEtatForme.Value.IsNotNullOrEmpty())
            {
                EtatFormeQuery query = new EtatFormeQuery()
                {
                    DossierId = Filtres.DossierId,
                    CodeCollaborateur = EntreeComptaUIContext.DefaultContext.CodeCollaborateur,
                    SpecificitesAgricoles = EntreeComptaUIContext.DefaultContext.CollaGereSpecificiteAgricole,
                    FiltrerDroitModule = true,
                    Destinataire = TypeEditionCourant.Destinataire
                };
                resultatListEtatForme = TypeEditionCourant.EtatFormeQueryDataProvider.FiltrerEtatFormeUtilisables(resultatListEtatForme.Value, query);
                resultatMoteurEditionCompta.Merge(resultatListEtatForme);
            }

            if (resultatMoteurEditionCompta.IsSuccess && resultatListEtatForme.Value.IsNullOrEmpty())
            {
                resultatMoteurEditionCompta.AddError(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Administrations.GenerateurEtats.Services.ErreurEtatSansForme");
            }

            if (resultatMoteurEditionCompta.IsSuccess)
            {
                Etat etat = TypeEditionCourant.EtatEditionQueryDataProvider.DonnerEtatParIdentifiantEtat(TypeEditionCourant.IdentifiantEtat);
                FournisseurEditionsEtatEtFormes fournisseurEditionsEtatEtFormes = new FournisseurEditionsEtatEtFormes();
                fournisseurEditionsEtatEtFormes.Etat = etat;
                fournisseurEditionsEtatEtFormes.EtatFormes = new List<EtatForme>();
                // Each form is reloaded by id; ids that no longer resolve are skipped. If none
                // resolve, the user is told the settings changed, but the engine is still built
                // with an empty form list.
                foreach (Guid idEtatForme in resultatListEtatForme.Value.Select(ef => ef.Id))
                {
                    EtatForme etatForme = TypeEditionCourant.EtatFormeQueryDataProvider.DonnerEtatFormeParIdentifiantEtatForme(idEtatForme);
                    if (etatForme != null)
                    {
                        fournisseurEditionsEtatEtFormes.EtatFormes.Add(etatForme);
                    }
                }

                if (fournisseurEditionsEtatEtFormes.EtatFormes.IsNullOrEmpty())
                {
                    DialogBox.ShowMessage("ComptaGenerale.Editions.MoteurImpression.EditionsErrors.ParametrageModifie", System.Windows.MessageBoxButton.OK);
                }
                else
                {
                    fournisseurEditionsEtatEtFormes.EtatFormes = EtatFormeRules.ReordonnerEtatForme(fournisseurEditionsEtatEtFormes.EtatFormes).ToList();
                }

                resultatMoteurEditionCompta.Value = new MoteurEditionCompta()
                {
                    FournisseurEditionsEtatEtFormes = fournisseurEditionsEtatEtFormes,
                    Criteres = TypeEditionCourant.CriteresEditionBase,
                    Filtres = EditionsUIRules.FiltreEditionUIVersFiltreEdition(Filtres.UpdatingEntity),
                    ParametresRendu = ParametresRendu.UpdatingEntity,
                    ParametresExportation = ParametresExportation.Entity,
                    PrinterSettings = PrinterSettings,
                    CodeDossier = EntreeComptaUIContext.DefaultContext.CodeDossier,
                    ValeursDonneesParametreesEditionDataProvider = ValeursDonneesParametreesEditionDataProvider,
                    Destinataire = DonnerDestinataireEdition()
                };

                // Set after building the engine because the filters are converted from the UI
                // entity, which does not carry the periodicity; null when there is no working
                // context.
                resultatMoteurEditionCompta.Value.Filtres.PeriodiciteProcessus = TypeEditionCourant.ContexteTravail?.PeriodiciteProcessus;
            }

            return resultatMoteurEditionCompta;
        }

        #region Commande AfficherSaisieComplementaireCommand
        /// <summary>
        /// Propriété SaisieComplementaireCommand.
        /// </summary>
        public ViewCommand AfficherSaisieComplementaireCommand { get { return GetValue(AfficherSaisieComplementaireCommandProperty); } }

        /// <summary>
        /// Méthode appelée lors de l'appel de la vérification pour savoir si la commande AfficherSaisieComplementaireCommandProperty peut être exécutée.
        /// </summary>
        /// <param name="sender"> Objet </param>
        /// <param name="e">Evénements</param>
        private static void AfficherSaisieComplementaireCommandPropertyCanExecute(Object sender, ViewCommandCanExecuteEventArgs<EditionModule> e)
        {
            e.EntityView.MethodeAfficherSaisieComplementaireCommandPropertyCanExecute(e);
        }

        /// <summary>
        /// Méthode appelée lors de l'exécution de la commande AfficherSaisieComplementaireCommandProperty.
        /// </summary>
        /// <param name="sender"> Objet </param>
        /// <param name="e">Evénements</param>
        private static void AfficherSaisieComplementaireCommandPropertyExecute(Object sender, ViewCommandExecutedEventArgs<EditionModule> e)
        {
            e.EntityView.MethodeAfficherSaisieComplementaireCommandPropertyExecute(e);
        }
        #endregion

        #region Commande AfficherApercuCommand
        /// <summary>
        /// Propriété AfficherApercuCommand
        /// </summary>
        public ViewCommand AfficherApercuCommand { get { return GetValue(AfficherApercuCommandProperty); } }

        /// <summary>
        /// Méthode appelée lors de l'appel de la vérification pour savoir si la commande AfficherApercuCommandProperty peut être exécutée.
        /// </summary>
        /// <param name="sender"> Objet </param>
        /// <param name="e">Evénements</param>
        private static void AfficherApercuCommandPropertyCanExecute(Object sender, ViewCommandCanExecuteEventArgs<EditionModule> e)
        {
            e.EntityView.MethodeAfficherApercuCommandPropertyCanExecute(e);
        }

        /// <summary>
        /// Méthode appelée lors de l'exécution de la commande AfficherApercuCommandProperty.
        /// </summary>
        /// <param name="sender"> Objet </param>
        /// <param name="e">Evénements</param>
        private static void AfficherApercuCommandPropertyExecute(Object sender, ViewCommandExecutedEventArgs<EditionModule> e)
        {
            // The timing covers the whole preview command, including validation and any dialogs
            // shown, not only rendering.
            Stopwatch chronoEdition = new Stopwatch();
            chronoEdition.Start();

            e.EntityView.MethodeAfficherApercuCommandPropertyExecute(e);

            FinirMonitoringAzure(chronoEdition, e.EntityView.TypeEditionCourant.LibelleTypeEdition);
        }

        private static void FinirMonitoringAzure(Stopwatch chronoEdition, String libelleTypeEdition)
        {
            chronoEdition.Stop();
            // The duration is sent in seconds formatted with the invariant culture, so it is
            // always written with a dot as decimal separator (for example "2.5") whatever the
            // user's culture.
            double tempsExecutionEdition = chronoEdition.Elapsed.TotalSeconds;
            TraceEventParameters traceEventParameters = new TraceEventParameters();
            traceEventParameters.SetProperty(ApplicationResources.Instance.GetString("Common.Performances.Performance.DureeChargementApercuEdition"), tempsExecutionEdition.ToString(CultureInfo.InvariantCulture));
            traceEventParameters.SetProperty(ApplicationResources.Instance.GetString("Common.Performances.Performance.TypeEdition"), libelleTypeEdition);
            Lanlavik.Diagnostics.Trace.TrackEvent(ApplicationResources.Instance.GetString("Common.Performances.Performance.MonitoringEdition"), traceEventParameters);

            Lanlavik.Diagnostics.Trace.TrackMetric(ApplicationResources.Instance.GetString("Common.Performances.Performance.MonitoringEdition"), tempsExecutionEdition);
        }
        #endregion

        #region Commande ImprimerCommand
        /// <summary>
        /// Propriété ImprimerCommand
        /// </summary>
        public ViewCommand ImprimerCommand { get { return GetValue(ImprimerCommandProperty); } }

        /// <summary>
        /// Méthode appelée lors de l'appel de la vérification pour savoir si la commande ImprimerCommandProperty peut être exécutée.
        /// </summary>
        /// <param name="sender"> Objet </param>
        /// <param name="e">Evénements</param>
        private static void ImprimerCommandPropertyCanExecute(Object sender, ViewCommandCanExecuteEventArgs<EditionModule> e)
        {
            e.EntityView.MethodeImprimerCommandPropertyCanExecute(e);
        }

        /// <summary>
        /// Méthode appelée lors de l'exécution de la commande ImprimerCommandProperty.
        /// </summary>
        /// <param name="sender"> Objet </param>
        /// <param name="e">Evénements</param>
        private static void ImprimerCommandPropertyExecute(Object sender, ViewCommandExecutedEventArgs<EditionModule> e)
        {
            e.EntityView.MethodeImprimerCommandPropertyExecute(e);
        }
        #endregion

        #region Commande ImprimerRapideCommand
        /// <summary>
        /// Propriété ImprimerRapideCommand
        /// </summary>
        public ViewCommand ImprimerRapideCommand { get { return GetValue(ImprimerRapideCommandProperty); } }

        /// <summary>
        /// Méthode appelée lors de l'appel de la vérification pour savoir si la commande ImprimerRapideCommandProperty peut être exécutée.
        /// </summary>
        /// <param name="sender"> Objet </param>
        /// <param name="e">Evénements</param>
        private static void ImprimerRapideCommandPropertyCanExecute(Object sender, ViewCommandCanExecuteEventArgs<EditionModule> e)
        {
            e.EntityView.MethodeImprimerRapideCommandPropertyCanExecute(e);
        }

        /// <summary>
        /// Méthode appelée lors de l'exécution de la commande ImprimerRapideCommandProperty.
        /// </summary>
        /// <param name="sender"> Objet </param>
        /// <param name="e">Evénement</param>
        private static void ImprimerRapideCommandPropertyExecute(Object sender, ViewCommandExecutedEventArgs<EditionModule> e)
        {
            e.EntityView.MethodeImprimerRapideCommandPropertyExecute(e);
        }
        #endregion

        #region Commande StockerGEDCommand
        /// <summary>
        /// Propriété StockerGEDCommand
        /// </summary>
        public ViewCommand StockerGEDCommand { get { return GetValue(StockerGEDCommandProperty); } }

        /// <summary>
        /// Méthode appelée lors de l'appel de la vérification pour savoir si la commande StockerGEDCommandProperty peut être exécutée.
        /// </summary>
        /// <param name="sender"> Objet </param>
        /// <param name="e">Evénements</param>
        private static void StockerGEDCommandPropertyCanExecute(Object sender, ViewCommandCanExecuteEventArgs<EditionModule> e)
        {
            e.EntityView.MethodeStockerGEDCommandPropertyCanExecute(e);
        }

        /// <summary>
        /// Méthode appelée lors de l'exécution de la commande StockerGEDCommandProperty.
        /// </summary>
        /// <param name="sender"> Objet </param>
        /// <param name="e">Evénements</param>
        private static void StockerGEDCommandPropertyExecute(Object sender, ViewCommandExecutedEventArgs<EditionModule> e)
        {
            e.EntityView.MethodeStockerGEDCommandPropertyExecute(e);
        }
        #endregion

        #region Commande EnvoyerMailCommand
        /// <summary>
        /// Propriété EnvoyerMailCommand
        /// </summary>
        public ViewCommand EnvoyerMailCommand { get { return GetValue(EnvoyerMailCommandProperty); } }

        /// <summary>
        /// Méthode appelée lors de l'appel de la vérification pour savoir si la commande EnvoyerMailCommandProperty peut être exécutée.
        /// </summary>
        /// <param name="sender"> Objet </param>
        /// <param name="e">Evénement</param>
        private static void EnvoyerMailCommandPropertyCanExecute(Object sender, ViewCommandCanExecuteEventArgs<EditionModule> e)
        {
            e.EntityView.MethodeEnvoyerMailCommandPropertyCanExecute(e);
        }

        /// <summary>
        /// Méthode appelée lors de l'exécution de la commande EnvoyerMailCommandProperty.
        /// </summary>
        /// <param name="sender"> Objet </param>
        /// <param name="e">Evénements</param>
        private static void EnvoyerMailCommandPropertyExecute(Object sender, ViewCommandExecutedEventArgs<EditionModule> e)
        {
            e.EntityView.MethodeEnvoyerMailCommandPropertyExecute(e);
        }
        #endregion

        #region Commande GenererPDFCommand
        /// <summary>
        /// Propriété GenererPDFCommand
        /// </summary>
        public ViewCommand GenererPDFCommand { get { return GetValue(GenererPDFCommandProperty); } }

        /// <summary>
        /// Méthode appelée lors de l'appel de la vérification pour savoir si la commande GenererPDFCommandProperty peut être exécutée.
        /// </summary>
        /// <param name="sender"> Objet </param>
        /// <param name="e">Evénements</param>
        private static void GenererPDFCommandPropertyCanExecute(Object sender, ViewCommandCanExecuteEventArgs<EditionModule> e)
        {
            e.EntityView.MethodeGenererPDFCommandPropertyCanExecute(e);
        }

        /// <summary>
        /// Méthode appelée lors de l'exécution de la commande GenererPDFCommandProperty.
        /// </summary>
        /// <param name="sender"> Objet </param>
        /// <param name="e">Evénements</param>
        private static void GenererPDFCommandPropertyExecute(Object sender, ViewCommandExecutedEventArgs<EditionModule> e)
        {
            e.EntityView.MethodeGenererPDFCommandPropertyExecute(e);
        }
        #endregion

        #region Commande GenererExcelCommand
        /// <summary>
        /// Propriété GenererExcelCommand.
        /// </summary>
        public ViewCommand GenererExcelCommand { get { return GetValue(GenererExcelCommandProperty); } }

        /// <summary>
        /// Méthode appelée lors de l'appel de la vérification pour savoir si la commande GenererExcelCommandProperty peut être exécutée.
        /// </summary>
        /// <param name="sender"> Objet </param>
        /// <param name="e">Evénements</param>
        private static void GenererExcelCommandPropertyCanExecute(Object sender, ViewCommandCanExecuteEventArgs<EditionModule> e)
        {
            e.EntityView.MethodeGenererExcelCommandPropertyCanExecute(e);
        }

        /// <summary>
        /// Méthode appelée lors de l'exécution de la commande GenererExcelCommandProperty.
        /// </summary>
        /// <param name="sender"> Objet </param>
        /// <param name="e">Evénements</param>
        private static void GenererExcelCommandPropertyExecute(Object sender, ViewCommandExecutedEventArgs<EditionModule> e)
        {
            e.EntityView.MethodeGenererExcelCommandPropertyExecute(e);
        }
        #endregion

        #region Commande GenererAutreFormatCommand
        /// <summary>
        /// Propriété GenererAutreFormatCommand.
        /// </summary>
        public ViewCommand GenererAutreFormatCommand { get { return GetValue(GenererAutreFormatCommandProperty); } }

        /// <summary>
        /// Méthode appelée lors de l'appel de la vérification pour savoir si la commande GenererAutreFormatCommandProperty peut être exécutée.
        /// </summary>
        /// <param name="sender"> Objet </param>
        /// <param name="e">Evénements</param>
        private static void GenererAutreFormatCommandPropertyCanExecute(Object sender, ViewCommandCanExecuteEventArgs<EditionModule> e)
        {
            e.EntityView.MethodeGenererAutreFormatCommandPropertyCanExecute(e);
        }

        /// <summary>
        /// Méthode appelée lors de l'exécution de la commande GenererAutreFormatCommandProperty.
        /// </summary>
        /// <param name="sender"> Objet </param>
        /// <param name="e">Evénements</param>
        private static void GenererAutreFormatCommandPropertyExecute(Object sender, ViewCommandExecutedEventArgs<EditionModule> e)
        {
            e.EntityView.MethodeGenererAutreFormatCommandPropertyExecute(e);
        }
        #endregion

        /// <summary>
        /// Méthode appelée lors de l'appel de la vérification pour savoir si la commande SaisieComplementaireCommandProperty peut être exécutée.
        /// </summary>
        /// <param name="e">événement</param>
        protected virtual void MethodeAfficherSaisieComplementaireCommandPropertyCanExecute(ViewCommandCanExecuteEventArgs<EditionModule> e)
        {
            // Complementary entry is disabled here; derived modules override this to enable it,
            // which also makes SaisieComplementaireRightType leave Hidden.
            e.CanExecute = false;
        }

        /// <summary>
        /// Méthode appelée lors de l'exécution de la commande SaisieComplementaireCommandProperty.
        /// </summary>
        /// <param name="e">événement</param>
        protected virtual void MethodeAfficherSaisieComplementaireCommandPropertyExecute(ViewCommandExecutedEventArgs<EditionModule> e)
        {
            if (ValiderSaisie(e.EntityView))
            {
                LancerEditionParDelegate(SaisieComplementaire, TypeRenduGraphique.WPF, false, true);
            }
        }

        /// <summary>
        /// Méthode appelée lors de l'appel de la vérification pour savoir si la commande AfficherApercuCommandProperty peut être exécutée.
        /// </summary>
        /// <param name="e">événement</param>
        protected virtual void MethodeAfficherApercuCommandPropertyCanExecute(ViewCommandCanExecuteEventArgs<EditionModule> e)
        {
            e.CanExecute = EditionsUIRules.EstPossibleLancerCommandeSurEdition(e.EntityView);
        }

        /// <summary>
        /// Méthode appelée lors de l'exécution de la commande AfficherApercuCommandProperty.
        /// </summary>
        /// <param name="e">événement</param>
        protected virtual void MethodeAfficherApercuCommandPropertyExecute(ViewCommandExecutedEventArgs<EditionModule> e)
        {
            EditionModule module = e.EntityView;
            if (ValiderSaisie(module))
            {
                if (module.ParametresRendu != null)
                {
                    // A PDF copy is never placed in the GED from a preview, so the user is warned
                    // before the preview opens; the preview still runs.
                    if (module.ParametresRendu.CopiePDF.HasValue)
                    {
                        if (module.ParametresRendu.CopiePDF.Value)
                        {
                            DialogBox.ShowMessage("ComptaGenerale.Editions.MoteurImpression.EditionsErrors.CopiePDFNonCopieDansGED", System.Windows.MessageBoxButton.OK);
                        }
                    }
                }

                LancerEditionParDelegate(Visualiser, TypeRenduGraphique.WPF, false, false);
            }
        }

        /// <summary>
        /// Méthode appelée lors de l'appel de la vérification pour savoir si la commande ImprimerCommandProperty peut être exécutée.
        /// </summary>
        /// <param name="e">événement</param>
        protected virtual void MethodeImprimerCommandPropertyCanExecute(ViewCommandCanExecuteEventArgs<EditionModule> e)
        {
            e.CanExecute = EditionsUIRules.EstPossibleLancerCommandeSurEdition(e.EntityView);
        }

        /// <summary>
        /// Méthode appelée lors de l'exécution de la commande ImprimerCommandProperty.
        /// </summary>
        /// <param name="e">événement</param>
        protected virtual void MethodeImprimerCommandPropertyExecute(ViewCommandExecutedEventArgs<EditionModule> e)
        {
            EditionModule module = e.EntityView;
            // Without printer settings, loaded at initialization from the accounting printer, this
            // command does nothing and no message is shown.
            if (ValiderSaisie(module) && module.PrinterSettings != null)
            {
                // The copy count is copied into the print ticket before the dialog so the dialog
                // starts with the number entered in the rendering settings; printing only goes on
                // if the user confirms the dialog.
                module.PrinterSettings.PrintTicket.CopyCount = module.ParametresRendu.NbCopie;
                if (PrinterSettingsDialog.ShowDialog(module.PrinterSettings))
                {
                    LancerEditionParDelegate(Imprimer, TypeRenduGraphique.Imprimante, true, false);
                }
            }
        }

        /// <summary>
        /// Méthode appelée lors de l'appel de la vérification pour savoir si la commande ImprimerRapideCommandProperty peut être exécutée.
        /// </summary>
        /// <param name="e">événement</param>
        protected virtual void MethodeImprimerRapideCommandPropertyCanExecute(ViewCommandCanExecuteEventArgs<EditionModule> e)
        {
            e.CanExecute = EditionsUIRules.EstPossibleLancerCommandeSurEdition(e.EntityView);
        }

        /// <summary>
        /// Méthode appelée lors de l'exécution de la commande ImprimerRapideCommandProperty.
        /// </summary>
        /// <param name="e">événement</param>
        protected virtual void MethodeImprimerRapideCommandPropertyExecute(ViewCommandExecutedEventArgs<EditionModule> e)
        {
            EditionModule module = e.EntityView;
            // Quick print skips the printer dialog and uses the current printer settings as they
            // are.
            if (ValiderSaisie(module))
            {
                LancerEditionParDelegate(Imprimer, TypeRenduGraphique.Imprimante, true, false);
            }
        }

        /// <summary>
        /// Méthode appelée lors de l'appel de la vérification pour savoir si la commande StockerGEDCommandProperty peut être exécutée.
        /// </summary>
        /// <param name="e">événement</param>
        protected virtual void MethodeStockerGEDCommandPropertyCanExecute(ViewCommandCanExecuteEventArgs<EditionModule> e)
        {
            e.CanExecute = EditionsUIRules.EstPossibleLancerCommandeSurEdition(e.EntityView);
        }

        /// <summary>
        /// Méthode appelée lors de l'exécution de la commande StockerGEDCommandProperty.
        /// </summary>
        /// <param name="e">événement</param>
        protected virtual void MethodeStockerGEDCommandPropertyExecute(ViewCommandExecutedEventArgs<EditionModule> e)
        {
            // Archiving and mail always produce a PDF without showing the generation dialog.
            e.EntityView.GenererDocument(TypeExportationEdition.PDF, StockageEdition.ArchivesComptables, false);
        }

        /// <summary>
        /// Méthode appelée lors de l'appel de la vérification pour savoir si la commande EnvoyerMailCommandProperty peut être exécutée.
        /// </summary>
        /// <param name="e">événement</param>
        protected virtual void MethodeEnvoyerMailCommandPropertyCanExecute(ViewCommandCanExecuteEventArgs<EditionModule> e)
        {
            e.CanExecute = EditionsUIRules.EstPossibleLancerCommandeSurEdition(e.EntityView);
        }

        /// <summary>
        /// Méthode appelée lors de l'exécution de la commande EnvoyerMailCommandProperty.
        /// </summary>
        /// <param name="e">événement</param>
        protected virtual void MethodeEnvoyerMailCommandPropertyExecute(ViewCommandExecutedEventArgs<EditionModule> e)
        {
            e.EntityView.GenererDocument(TypeExportationEdition.PDF, StockageEdition.ExportationMail, false);
        }

        /// <summary>
        /// Méthode appelée lors de l'appel de la vérification pour savoir si la commande GenererPDFCommandProperty peut être exécutée.
        /// </summary>
        /// <param name="e">événement</param>
        protected virtual void MethodeGenererPDFCommandPropertyCanExecute(ViewCommandCanExecuteEventArgs<EditionModule> e)
        {
            e.CanExecute = EditionsUIRules.EstPossibleLancerCommandeSurEdition(e.EntityView);
        }

        /// <summary>
        /// Méthode appelée lors de l'exécution de la commande GenererPDFCommandProperty.
        /// </summary>
        /// <param name="e">événement</param>
        protected virtual void MethodeGenererPDFCommandPropertyExecute(ViewCommandExecutedEventArgs<EditionModule> e)
        {
            e.EntityView.GenererDocument(TypeExportationEdition.PDF, StockageEdition.Aucun, true);
        }

        /// <summary>
        /// Méthode appelée lors de l'appel de la vérification pour savoir si la commande GenererExcelCommandProperty peut être exécutée.
        /// </summary>
        /// <param name="e">événement</param>
        protected virtual void MethodeGenererExcelCommandPropertyCanExecute(ViewCommandCanExecuteEventArgs<EditionModule> e)
        {
            // Excel generation is disabled in this class; derived modules can enable it by
            // overriding this method.
            e.CanExecute = false;
        }

        /// <summary>
        /// Méthode appelée lors de l'exécution de la commande GenererExcelCommandProperty.
        /// </summary>
        /// <param name="e">événement</param>
        protected virtual void MethodeGenererExcelCommandPropertyExecute(ViewCommandExecutedEventArgs<EditionModule> e)
        {
            e.EntityView.GenererDocument(TypeExportationEdition.Excel, StockageEdition.FichierAutreEmplacement, true);
        }

        /// <summary>
        /// Méthode appelée lors de l'appel de la vérification pour savoir si la commande GenererAutreFormatCommandProperty peut être exécutée.
        /// </summary>
        /// <param name="e">événement</param>
        protected virtual void MethodeGenererAutreFormatCommandPropertyCanExecute(ViewCommandCanExecuteEventArgs<EditionModule> e)
        {
            e.CanExecute = EditionsUIRules.EstPossibleLancerCommandeSurEdition(e.EntityView);
        }

        /// <summary>
        /// Méthode appelée lors de l'exécution de la commande GenererAutreFormatCommandProperty.
        /// </summary>
        /// <param name="e">événement</param>
        protected virtual void MethodeGenererAutreFormatCommandPropertyExecute(ViewCommandExecutedEventArgs<EditionModule> e)
        {
            e.EntityView.GenererDocument(TypeExportationEdition.MultiFormat, StockageEdition.FichierAutreEmplacement, true);
        }


        /// <summary>
        /// Génération du document parametré.
        /// </summary>
        /// <param name="typeExportation"> Type d'exportation </param>
        /// <param name="stockageEdition"> Stockage edition </param>
        /// <param name="afficherFenetre"> Afficher le formulaire de paramétrage de génération </param>
        private void GenererDocument(TypeExportationEdition typeExportation, StockageEdition stockageEdition, bool afficherFenetre)
        {
            if (ValiderSaisie(this))
            {
                // The export type and destination are written before the dialog so the dialog and
                // the validity rules work on the requested format.
                this.Entity.ParametresExportation.TypeExportation = typeExportation;
                this.Entity.ParametresExportation.Stockage = stockageEdition;
                DialogResult dialogResult = DialogResult.OK;
                if (afficherFenetre)
                {
                    UpdateParametresExportation(TypeEditionCourant);
                    dialogResult = UIFormProxy<GenerationDocumentFormProxy>.Instance.ShowDialog(ParametresExportation.Entity);
                    // Définir le nom du fichier exporté dans le cas où le document va exporté vers un autre emplacement.
                    if (dialogResult == DialogResult.OK && !DefinirNomFichierAutreEmplacement())
                    {
                        dialogResult = DialogResult.Cancel;
                    }
                }

                if (dialogResult == DialogResult.OK)
                {
                    LancerEditionParDelegate(Exporter, TypeRenduGraphique.Export, false, false);
                }
            }
        }

        /// <summary>
        /// Définir le nom du fichier exporté dans le cas où le document va exporté vers un autre emplacement.
        /// </summary>
        /// <returns>Indique si le nom du fichier exporté a été correctement définie.</returns>
        internal bool DefinirNomFichierAutreEmplacement()
        {
            bool resultat = true;
            // Only the "other location" destination asks for a file; other destinations keep
            // resultat true and need no name.
            if (ParametresExportation.Entity.Stockage == StockageEdition.FichierAutreEmplacement)
            {
                string titreFenetre = ApplicationResources.Instance.GetString("ComptaGenerale.Editions.MoteurImpression.GenerationDocumentForm.ChoixFichierExportation");
                string nomFichier;
                string nomFichierArchivage = null;
                
                Etat etat = TypeEditionCourant.EtatEditionQueryDataProvider.DonnerEtatParIdentifiantEtat(TypeEditionCourant.IdentifiantEtat);
                if (etat != null)
                {
                    FiltresEdition filtresEtat = EditionsUIRules.FiltreEditionUIVersFiltreEdition(Filtres.UpdatingEntity);
                    // The proposed file name comes from the archiving name rule with the jokers
                    // filled from state, filters and recipient; only the file name part is kept.
                    // If that rule fails or gives an empty name, the state code is proposed
                    // instead, and with no state no name is proposed.
                    ValeurJokers valeurJokers = new MoteurEditionCompta().RenseignerEntiteJokers(etat, filtresEtat, DonnerDestinataireEdition());
                    BusinessResult<string> resultatNomFichier = new FournisseurEditionsParametrages().DetermineNomCompletFichierPDFArchivage(valeurJokers, false);
                    if (CheckBusinessResult(resultatNomFichier) && !resultatNomFichier.Value.IsNullOrEmpty())
                    {
                        nomFichierArchivage = new FileInfo(resultatNomFichier.Value).Name;
                    }
                    else
                    {
                        nomFichierArchivage = etat.Code;
                    }
                }

                resultat = SaveFileDialogBox.Show(titreFenetre, nomFichierArchivage, ParametresExportationEditionUIRules.ObtenirFilreTypeExportationEdition(ParametresExportation.Entity.TypeExportation), out nomFichier);

                if (resultat)
                {
                    ParametresExportation.Entity.NomFichierAutreEmplacement = nomFichier;
                }
            }

            return resultat;
        }

        /// <summary>
        /// Raffraichir les commandes.
        /// </summary>
        private void RafraichirCommand()
        {
            AfficherApercuCommand.Refresh();
            ImprimerCommand.Refresh();
            ImprimerRapideCommand.Refresh();
            AfficherSaisieComplementaireCommand.Refresh();
            StockerGEDCommand.Refresh();
            EnvoyerMailCommand.Refresh();
            GenererPDFCommand.Refresh();
            GenererExcelCommand.Refresh();
            GenererAutreFormatCommand.Refresh();
        }

        /// <summary>
        /// Trouve s'il existe des informations contenantes des saisies complémentaires.
        /// </summary>
        /// <returns>Booléen indiquant s'il existe des informations contenantes des saisies complémentaires.</returns>
        protected virtual RightType MethodeGetSaisieComplementaireRightType()
        {
            // Derived from the command's CanExecute, so this right is only correct after the
            // command has been refreshed.
            if(!AfficherSaisieComplementaireCommand.CanExecute(this))
            {
                return RightType.Hidden;
            }

            return RightType.ReadOnly;
        }

        /// <summary>
        /// Donner le destinataireEdition renseigné.
        /// </summary>
        /// <returns>Retourne le destinataire edition uniquement s'il a été configuré.</returns>
        private DestinataireEdition? DonnerDestinataireEdition()
        {
            // A recipient is only passed when the edition type allows one, so a value left over in
            // Destinataire is ignored otherwise.
            if (!TypeEditionCourant.EstDestinataireRenseignable)
            {
                return null;
            }

            return TypeEditionCourant.Destinataire;
        }

        #endregion

        #region Méthodes statiques

        /// <summary>
        /// Validation du module des Editions
        /// </summary>
        /// <returns>True si toute la validation est ok</returns>
        private static bool ValiderSaisie(EditionModule module)
        {
            // Validation fails when there is no current type or no criteria; rendering settings
            // are only validated after the criteria pass, and missing rendering settings do not
            // fail validation.
            bool resultat = false;
            if (module != null)
            {
                if (module.TypeEditionCourant != null && module.TypeEditionCourant.CriteresEditionBase != null)
                {
                    resultat = module.TypeEditionCourant.ValiderCriteres();
                }

                if (resultat && module.ParametresRendu != null)
                {
                    resultat = module.ParametresRendu.Validate(CultureInfo.CurrentUICulture);
                }
            }

            return resultat;
        }

        #endregion

        #region Data Provider

        /// <summary>
        /// Instance du FormeEditionDataProvider.
        /// </summary>
        public FormeEditionDataProvider FormeDataProvider
        {
            get { return InstanceFor<FormeEditionDataProvider>(FormeEditionDataProvider.DataProviderDescription); }
        }

        /// <summary>
        /// Instance du ExerciceDataProvider.
        /// </summary>
        public ExerciceDataProvider ExerciceDataProvider
        {
            get { return InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description); }
        }

        /// <summary>
        /// Instance du ValeursDonneesParametreesEditionDataProvider.
        /// </summary>
        private Compta.Common.DonneeParametrees.ValeursDonneesParametreesDataProvider ValeursDonneesParametreesEditionDataProvider
        {
            get { return InstanceFor<ValeursDonneesParametreesDataProvider>(ValeursDonneesParametreesDataProvider.DataProviderDescription); }
        }

        #endregion

        #region Gestion des événements
        /// <summary>
        /// Evénement Après le lancement de l'apperçu de l'état.
        /// </summary>
        public event EventHandler<ApresLancementEditionEventArgs> ApresLancementEdition;

        /// <summary>
        /// Déclenche l'événement ApresLancementEdition
        /// </summary>
        /// <param name="typeDeRendu">Type de rendu</param>
        /// <param name="estImprimante">Si on imprime ou pas</param>
        protected void OnApresLancementEdition(TypeRenduGraphique typeDeRendu, bool estImprimante)
        {
            ApresLancementEditionEventArgs eventArgs = new ApresLancementEditionEventArgs();
            eventArgs.PrinterSettings = PrinterSettings;
            eventArgs.ParametresRenduEdition = ParametresRendu.UpdatingEntity;
            eventArgs.ParametresExportationEdition = ParametresExportation.UpdatingEntity;
            eventArgs.EstImprimante = estImprimante;
            eventArgs.Etat = TypeEditionCourant.EtatEditionQueryDataProvider.DonnerEtatParIdentifiantEtat(TypeEditionCourant.IdentifiantEtat);
            eventArgs.TypeDeRendu = typeDeRendu;
            // The delegate is copied to a local before the null test so an unsubscription between
            // the test and the call cannot give a null invocation.
            EventHandler<ApresLancementEditionEventArgs> handler = ApresLancementEdition;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        /// <summary>
        /// Evénement Avant le lancement de l'apperçu de l'état
        /// </summary>
        public event EventHandler<PreviewLancementEditionEventArgs> PreviewLancementEdition;

        /// <summary>
        /// Méthode qui déclenche l'événement PreviewLancementEdition
        /// </summary>
        /// <param name="grille">True si on grille l'état.</param>
        /// <returns>Flag de poursuite</returns>
        protected bool OnPreviewLancementEdition(bool grille)
        {
            PreviewLancementEditionEventArgs eventArgs = new PreviewLancementEditionEventArgs();
            // Continue starts as true so that, with no subscriber or a subscriber that leaves it
            // alone, the edition goes ahead; any handler can set it to false to cancel.
            eventArgs.Continue = true;
            eventArgs.Grille = grille;
            EventHandler<PreviewLancementEditionEventArgs> handler = PreviewLancementEdition;
            if (handler != null)
            {
                handler(this, eventArgs);
            }

            return eventArgs.Continue;
        }
        #endregion

        #region Méthodes protegée


        /// <summary>
        /// Lancement de l'edition en mode visualisation.
        /// </summary>
        protected virtual BusinessResult Visualiser()
        {
            BusinessResult result = new BusinessResult();

            BusinessResult<MoteurEditionCompta> moteurEditionCompta = CreerMoteurEditionCompta(TypeEditionCourant.ListeIdEtatForme);
            result.Merge(moteurEditionCompta);
            if (result.IsSuccess && moteurEditionCompta.Value != null)
            {
                if (this.VisualisationModale)
                {
                    result.Merge(moteurEditionCompta.Value.VisualiserModale());
                }
                else
                {
                    result.Merge(moteurEditionCompta.Value.Visualiser());
                }
            }

            return result;
        }

        /// <summary>
        /// Méthode d'impression des états du module.
        /// </summary>
        protected virtual BusinessResult Imprimer()
        {
            BusinessResult result = new BusinessResult();

            BusinessResult<MoteurEditionCompta> moteurEditionCompta = CreerMoteurEditionCompta(TypeEditionCourant.ListeIdEtatForme);
            result.Merge(moteurEditionCompta);
            if (result.IsSuccess && moteurEditionCompta.Value != null)
            {
                result.Merge(moteurEditionCompta.Value.Imprimer());
            }

            return result;
        }

        /// <summary>
        /// Méthode d'exportation des états du module.
        /// </summary>
        protected virtual BusinessResult Exporter()
        {
            BusinessResult result = new BusinessResult();

            BusinessResult<MoteurEditionCompta> moteurEditionCompta = CreerMoteurEditionCompta(TypeEditionCourant.ListeIdEtatForme);
            result.Merge(moteurEditionCompta);
            if (result.IsSuccess && moteurEditionCompta.Value != null)
            {
                result.Merge(moteurEditionCompta.Value.Exporter());
            }

            return result;
        }

        /// <summary>
        /// Méthode de saisie complémentaire.
        /// retourne un résultat sans erreur dans la classe de base.
        /// </summary>
        protected virtual BusinessResult SaisieComplementaire()
        {
            // signature conservée pour se caler sur celle de la méthode Editer 
            return new BusinessResult();
        }

        /// <summary>
        /// Delegue d'appel pour la méthode editer saisie.
        /// </summary>
        /// <param name="methodeEdition">Methode a appeler</param>
        /// <param name="typeDeRendu">TypeDeRendu</param>
        /// <param name="estImprimante">si on Imprime ou pas</param>
        /// <param name="grille">Si on grille l'état.</param>
        private void LancerEditionParDelegate(LancementEditionDeleguee methodeEdition, TypeRenduGraphique typeDeRendu, bool estImprimante, bool grille)
        {
            if (OnPreviewLancementEdition(grille))
            {
                BusinessResult resultEdition = null;
                resultEdition = methodeEdition.Invoke();

                // The after-launch event is only raised on success, but the result is always
                // checked so errors and warnings are shown either way.
                if (resultEdition.IsSuccess)
                {
                    OnApresLancementEdition(typeDeRendu, estImprimante);
                }

                CheckBusinessResult(resultEdition);
            }
        }

        /// <summary>
        /// Délégué pour les methodes d'ouverture d'edition via la saisie
        /// ou a partir d'un module sans saisie
        /// </summary>
        /// <returns>Résultat de la methode d'ouverture</returns>
        private delegate BusinessResult LancementEditionDeleguee();
        #endregion

        /// <summary>
        /// Contexte spécifique aux infos par défaut
        /// </summary>
        private static ObjectContext _contexte;

        /// <summary>
        /// Retourne le contexte.
        /// </summary>
        private static ObjectContext ContexteInstance
        {
            get
            {
                // Lazily created and shared by all instances through a static field; the check is
                // not synchronized, so it relies on being used from one thread.
                if (_contexte == null)
                {
                    _contexte = new ObjectContext(null);
                }

                return _contexte;
            }
        }

        /// <summary>
        /// Retourne la qualité d'impression des états par défaut 
        /// </summary>
        public QualiteImpression QualiteParDefaut
        {
            get
            {
                // Read once from the edition preferences and then cached for the module's
                // lifetime; a failed load or missing preference falls back to Standard, and the
                // fallback is cached as well.
                if (_qualiteParDefaut == null)
                {
                    BusinessResult<CO_PrefDomaineEdition> result = ((EditionPrefDataProvider)InstanceFor<EditionPrefDataProvider>(EditionPrefDataProvider.Description)).ChargerSynthese();
                    if (result.IsSuccess && result.Value != null)
                    {
                        if (result.Value.GEQualiteImpressionId != null)
                        {
                            _qualiteParDefaut = EnumHelper.GetValueOfEnum<QualiteImpression>(result.Value.GEQualiteImpressionId.Value);
                        }
                        else
                        {
                            _qualiteParDefaut = QualiteImpression.Normal;
                        }
                    }
                    else
                    {
                        _qualiteParDefaut = QualiteImpression.Normal;
                    }
                }

                // The cast cannot fail because every path above sets the field.
                return (QualiteImpression)_qualiteParDefaut;
            }
        }

    }
}

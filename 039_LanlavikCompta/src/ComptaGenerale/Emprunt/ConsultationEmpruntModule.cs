/*
 * Drives the loan consultation screen, covering the loan list, repayments and closing charges, on
 * top of a generic UI module whose data comes from an adapter. The constructor hooks the manager's
 * save, refresh and command-binding events, then loads the data; the filter, tab, state and
 * lazy-refresh wiring runs only if that load succeeds. On save, the active tab decides the check:
 * either the current loan's description is validated and its derived fields are copied back, or
 * the current closing charge is checked against the other charges. The exercise id and the column
 * widths are computed on first read, with fallbacks.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Lanlavik.Windows;
using Lanlavik.Windows.Prototype;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Ged;
using Lanlavik.Compta.ComptaGenerale.Common.Tools;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Adaptateurs;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Module de gestion de consultation de décompte des emprunts des remboursements et d'écarts de conversion.
    /// </summary>
    public partial class ConsultationEmpruntModule : UICustomModule<ConsultationEmpruntConsultationVisuel>, IDisposable, INotificationModule
    {
        #region Variables

        private bool InfoDeClotureChargees;

        /// <summary>
        /// Cached width from the common resources; stays null until TailleColonneMontant is first
        /// read.
        /// </summary>
        private int? _tailleColonneMontant;

        /// <summary>
        /// Cached width for rate columns, filled the same way as _tailleColonneMontant by
        /// TailleColonneTaux.
        /// </summary>
        private int? _tailleColonneTaux;

        private ExtendedPropertyGroupDescription _groupDescriptionRadicalCompte;

        private ExtendedPropertyGroupDescription _groupDescriptionCompteCharge;

        private GedInteropServiceSender _serviceGEDInteropVisu;

        private Exercice _exerciceSelection;

        /// <summary>
        /// Sort keys for the synthesis view: the loan account, reached through the nested path
        /// EntiteCompte.CaracteristiqueCompteEmprunt.Compte, then realisation date, order number
        /// and number, all ascending.
        /// </summary>
        private List<SortDescription> _trisSynthese = new List<SortDescription>()
        {
            new SortDescription(nameof(EmpruntConsultationVisuelView.EntiteCompte) + "." 
                + nameof(CompteEmprunt.CaracteristiqueCompteEmprunt) + "." 
                + nameof(CaracteristiqueCompteEmprunt.Compte), ListSortDirection.Ascending),

            new SortDescription(nameof(EmpruntConsultationVisuelView.DateRealisation), ListSortDirection.Ascending),
            new SortDescription(nameof(EmpruntConsultationVisuelView.NumeroOrdre), ListSortDirection.Ascending),
            new SortDescription(nameof(EmpruntConsultationVisuelView.Numero), ListSortDirection.Ascending),
        };

        /// <summary>
        /// Same four keys as _trisSynthese, held in its own list instance.
        /// </summary>
        private List<SortDescription> _trisListe = new List<SortDescription>()
        {
            new SortDescription(nameof(EmpruntConsultationVisuelView.EntiteCompte) + "." 
                + nameof(CompteEmprunt.CaracteristiqueCompteEmprunt) + "." 
                + nameof(CaracteristiqueCompteEmprunt.Compte), ListSortDirection.Ascending),

            new SortDescription(nameof(EmpruntConsultationVisuelView.DateRealisation), ListSortDirection.Ascending),
            new SortDescription(nameof(EmpruntConsultationVisuelView.NumeroOrdre), ListSortDirection.Ascending),
            new SortDescription(nameof(EmpruntConsultationVisuelView.Numero), ListSortDirection.Ascending),
        };

        /// <summary>
        /// Same four keys again, in a separate list for the repayment view.
        /// </summary>
        private List<SortDescription> _trisRemboursement = new List<SortDescription>()
        {
            new SortDescription(nameof(EmpruntConsultationVisuelView.EntiteCompte) + "." 
                + nameof(CompteEmprunt.CaracteristiqueCompteEmprunt) + "." 
                + nameof(CaracteristiqueCompteEmprunt.Compte), ListSortDirection.Ascending),

            new SortDescription(nameof(EmpruntConsultationVisuelView.DateRealisation), ListSortDirection.Ascending),
            new SortDescription(nameof(EmpruntConsultationVisuelView.NumeroOrdre), ListSortDirection.Ascending),
            new SortDescription(nameof(EmpruntConsultationVisuelView.Numero), ListSortDirection.Ascending),
        };

        /// <summary>
        /// Closing rows are sorted first by charge account, then by the date, order number and
        /// number of the loan each row points to through its Emprunt property.
        /// </summary>
        private List<SortDescription> _trisCloture = new List<SortDescription>()
        {
            new SortDescription(nameof(InfoChargeClotureEmpruntView.CompteChge), ListSortDirection.Ascending),
            new SortDescription(nameof(InfoChargeClotureEmpruntView.Emprunt) + "." 
                + nameof(EmpruntConsultationVisuelView.DateRealisation), ListSortDirection.Ascending),

            new SortDescription(nameof(InfoChargeClotureEmpruntView.Emprunt) + "." 
                + nameof(EmpruntConsultationVisuelView.NumeroOrdre), ListSortDirection.Ascending),

            new SortDescription(nameof(InfoChargeClotureEmpruntView.Emprunt) + "." 
                + nameof(EmpruntConsultationVisuelView.Numero), ListSortDirection.Ascending),
        };

        private EntityLocalUIContext _entityContext;
        private int SituationCourante = 1;
        private DateTime DateReferenceCourante = DateTime.MinValue;
        private Guid EmpruntCourant = Guid.Empty;
        private string CompteCharge = "";

        /// <summary>
        /// Préférences analytiques
        /// </summary>
        /// <value> CO_PrefAnalytique</value>
        private CO_PrefAnalytique _prefsAnalytiques;

        /// <summary>
        /// Liste des décomptes courants.
        /// </summary>
        private ListView<DetailEcheanceConsultationVisuelView> _detailEcheancesCourant;

        /// <summary>
        /// Index de l'onglet sauvegardé pour restaurer lors du retour sur la VAF
        /// </summary>
        private int _indexOngletSauvegarde = -1;

        /// <summary>
        /// Si l'on est en période de deux exercices en même temps
        /// </summary>
        private bool _EstPeriodeFiltreExercice = true;

        /// <summary>
        /// Pour savoir si l'on affiche une boite de dialogue lors d'erreur
        /// </summary>
        private bool _isShowDialogBoxInformation = true;

        private bool _rafraichissementSuiteSaisie;

        /// <summary>
        /// Indique si le module a été libéré
        /// </summary>
        private bool _Disposed;

        private NotificationManager _notificationManager;

        #endregion Variables

        #region Constructeur

        /// <summary>
        /// Constructeur du module
        /// </summary>
        public ConsultationEmpruntModule() : base(UIModuleBaseOptions.NotNotifyEditing)
        {
            // Sets the help video file shown for this screen.
            VideoManager = new Video();
            VideoManager.NomFichier = "VAF_TORTALIA_EMPRUNTS_01.htm";
            // These handlers are attached before loading, so save, refresh and command bindings
            // are active even if the load below fails.
            Manager.SaveExecuted += Manager_SaveExecuted;
            Manager.RefreshExecuted += Manager_RefreshExecuted;
            Manager.NeedCommandBindings += Manager_NeedCommandBindings;

            // Only a successful load sets up the filter, tab and adapter wiring; on failure the
            // module keeps just the manager handlers.
            if (this.ChargementConsultationEmprunt(true, false))
            {
                FiltresGlobaux.OnFiltresChanged += FiltresGlobaux_OnFiltresChanged;
                // The first tab is selected and refreshed before the Changed handler is attached,
                // so this initial assignment does not trigger that handler.
                OngletCourant_Index = 0;
                MiseAJourOngletCourant(true);
                OngletCourant_IndexProperty.Changed += OngletCourant_IndexProperty_Changed;
                // Each State is created with its own property name as its label.
                StateInitialisationGrilleListeEmprunts = new State(nameof(StateInitialisationGrilleListeEmprunts));
                StateInitialisationGrilleListeEmpruntsRemboursements = new State(nameof(StateInitialisationGrilleListeEmpruntsRemboursements));
                StateInitialisationGrilleCharges = new State(nameof(StateInitialisationGrilleCharges));
                StateSelectionCompteAttente = new State(nameof(StateSelectionCompteAttente));
                StateMiseAJourDatesParListe = new State(nameof(StateMiseAJourDatesParListe));
                // Makes the first situation the current one once loading has succeeded.
                Situations.MoveCurrentToFirst();

                // When the adapter signals a deferred data refresh, the current tab is flagged for
                // reloading.
                Adaptateur.OnDataLazyRefresh += SignalerRechargementOnglet;
            }

        }

        #region Gestion des événements

        /// <summary>
        /// Keeps the loan grid in step with the charge grid by moving to the loan whose Id equals
        /// the selected charge's EmpruntId; if either list is empty or no loan matches, the current
        /// loan stays unchanged.
        /// </summary>
        private void Charges_SelectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (Charges.IsNotNullOrEmpty())
            {
                var charge = Charges.CurrentItem;
                if (charge != null && Emprunts.IsNotNullOrEmpty())
                {
                    var emprunt = Emprunts.FirstOrDefault(x => x.Id.Equals(charge.EmpruntId));
                    if (emprunt != null)
                    {
                        Emprunts.MoveCurrentTo(emprunt);
                    }
                }
            }
        }

        /// <summary>
        /// A manager refresh reloads the whole consultation through ActualiserConsultation.
        /// </summary>
        private void Manager_RefreshExecuted(object sender, ExecutedEventArgs e)
        {
            ActualiserConsultation();
        }

        public event EventHandler OnNeedPassageModifOngletListeDesEmprunts;

        public event EventHandler OnNeedPassageModifOngletOperationsCloture;

        /// <summary>
        /// Validation run on save; it depends on the active tab, and any other tab does nothing
        /// here.
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Saves raised by the global filters are ignored here.
            if (sender == FiltresGlobaux)
                return;

            if (OngletCourant_EnumIndex == EnumConsultationEmpruntsOngletCourant.OngletListeDesEmprunts)
            {
                if (Emprunts == null || Emprunts.CurrentItem == null)
                    return;

                // A row still in edit is committed first, so UpdatingEntity carries the values the
                // user typed before it is validated.
                if (((Lanlavik.Data.OwnedEditableObjectBase)Emprunts.CurrentItem).IsEditing)
                {
                    Emprunts.CurrentItem.EndEdit();
                }

                BusinessResult LeResultat;

                // The entity is validated against the filter end date and the analytic exercise;
                // validation can update its affectations and modification dates, which are read
                // back just below.
                EmpruntConsultationVisuel emprunt = Emprunts.CurrentItem.UpdatingEntity;

                Adaptateur.ValiderDescriptionEmprunt(FiltresGlobaux.DateFin,
                    ExerciceAnalytiqueId, emprunt, out LeResultat);

                // SetValueWithoutEdit pushes the recalculated values into the row without
                // reopening an edit on it.
                Emprunts.CurrentItem.SetValueWithoutEdit(
                    EmpruntConsultationVisuelView.AffectationsProperty, emprunt.Affectations);

                Emprunts.CurrentItem.SetValueWithoutEdit(
                    EmpruntConsultationVisuelView.DateModifDescriptionProperty, emprunt.DateModifDescription);
                Emprunts.CurrentItem.SetValueWithoutEdit(
                    EmpruntConsultationVisuelView.DateModifAnalytiqueProperty, emprunt.DateModifAnalytique);
                Emprunts.CurrentItem.SetValueWithoutEdit(
                    EmpruntConsultationVisuelView.DateModifCriteresEcheancierProperty, emprunt.DateModifCriteresEcheancier);
                Emprunts.CurrentItem.SetValueWithoutEdit(
                    EmpruntConsultationVisuelView.DateModifEcheancierProperty, emprunt.DateModifEcheancier);

                // Violations are raised only after the copy, so the row shows the recalculated
                // affectations and dates even when validation fails.
                if (LeResultat.HasViolations())
                {
                    Emprunts.CurrentItem.ThrowBusinessResult(LeResultat);
                }
            }
            else if (OngletCourant_EnumIndex == EnumConsultationEmpruntsOngletCourant.OngletOperationsCloture)
            {
                // Nothing is checked when there is no current charge.
                if (Charges != null && Charges.CurrentItem != null)
                {
                    BusinessResult result;
                    // Contrôle très important sur la cohérence des charges lors du changement de la charge pour validation
                    Lanlavik.Compta.ComptaGenerale.Emprunt.Adaptateurs.ConsultationEmpruntAdaptateur.ValiderChargeDebutEmprunt(
                       base.Entity.Charges,
                       Charges.CurrentItem.UpdatingEntity,
                       out result);

                    if (result.HasViolations())
                    {
                        Charges.CurrentItem.ThrowBusinessResult(result);
                    }
                }
            }
        }
        #endregion
        #endregion
        #region Properties

        /// <summary>
        /// Récupère l'identifiant de l'exercice de consultation d'emprunts.
        /// </summary>
        /// <value>Identifiant de l'exercice de consultaion de l'emprunts.</value>
        public Guid ExerciceConsultationEmpruntId
        {
            // Resolution order: the selected exercise, then the exercise containing
            // FiltresGlobaux.DateFin, then the first open exercise. For example, with no selection
            // and an end date inside a known exercise, that exercise's id is returned and the
            // open-exercise lookup is skipped.
            get
            {
                if (ExerciceSelection != null) return ExerciceSelection.Id;

                // When neither a year at the end date nor an open year exists, Guid.Empty is
                // returned.
                var resultat = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(EntreeComptaUIContext.DefaultContext.DossierId, FiltresGlobaux.DateFin);

                // A failed or empty result falls through to the first open exercise.
                if (resultat.IsSuccess && resultat.Value != null)
                    return resultat.Value.Id;

                var premierOuvert = InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerPremierExerciceOuvert(EntreeComptaUIContext.DefaultContext.DossierId);
                return premierOuvert.IsSuccess && premierOuvert.Value != null
                           ? premierOuvert.Value.Id
                           : Guid.Empty;
            }
        }

        /// <summary>
        /// Taille de la colonne montant (15 sinon)
        /// </summary>
        public int TailleColonneMontant
        {
            get
            {
                // If the resource yields null, the field stays null, so the lookup is repeated on
                // every read and 15 is returned each time.
                if (_tailleColonneMontant == null)
                    _tailleColonneMontant = GetCommonResource("xKeyDataGridLengthMontant");
                return _tailleColonneMontant ?? 15;
            }
        }

        /// <summary>
        /// Taille de la colonne taux (15 sinon)
        /// </summary>
        public int TailleColonneTaux
        {
            get
            {
                // Same caching and fallback to 15 as TailleColonneMontant, using the rate resource
                // key.
                if (_tailleColonneTaux == null)
                    _tailleColonneTaux = GetCommonResource("xKeyDataGridLengthTaux");
                return _tailleColonneTaux ?? 15;
            }
        }

        #endregion Properties
    }
}

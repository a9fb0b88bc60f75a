/*
 * Backs the screen that edits the branch tree of a work programme, as a list module over
 * ProgTrvBranche items that saves item by item with a synchronous backup. The constructor hooks
 * the manager's save, load and command-preview events and several shared property descriptions, so
 * edits made in the view reach the handlers below. When a branch's blocking control or its
 * manual-visa ban is switched to true, the handlers switch off the manual-visa flag, replace the
 * manual-visa condition with an empty one and clear its displayed text. The worksheet lookup is
 * narrowed to the current branch's sheet type and the user's perimeter, and orphan account
 * intervals are hidden from the interval list.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Lanlavik.Data;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Listes;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Prototype;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    /// <summary>
    /// Module de paramétrage de la structure d'un programme de travail.
    /// </summary>
    public partial class ParamBrancheProgTravailModule : UIListModule<ProgTrvBranche, ProgTrvBrancheView>, IContexteInitialiseur<ContexteParamBrancheProgTrv>, IFournisseurFiltreEvolueCompta, IFournisseurDictionnaire, IArbreDeBranche
    {

        #region Constantes privées

        /// <summary>
        /// Key names for the three conditions a branch can carry: automatic visa, manual visa and
        /// visibility.
        /// </summary>
        private const string CONDI_VISA_AUTO = "ConditionVisaAutomatique";
        private const string CONDI_VISA_MANUEL = "ConditionVisaManuel";
        private const string CONDI_VISIBILITE = "ConditionVisibilite";

        #endregion Constantes privées

        #region Propriétés de vue
        /// <summary>
        /// Static descriptors shared by every instance of the module; the view binds its commands
        /// and edited values through them.
        /// </summary>
        public static readonly ViewCommandProperty<ParamBrancheProgTravailModule> OuvrirAccueilCommandProperty;
        public static readonly ViewCommandProperty<ParamBrancheProgTravailModule> CreerBrancheCycleCommandProperty;
        public static readonly ViewCommandProperty<ParamBrancheProgTravailModule> CreerBrancheChapitreCommandProperty;
        public static readonly ViewCommandProperty<ParamBrancheProgTravailModule> CreerBrancheQuestionCommandProperty;
        public static readonly ViewCommandProperty<ParamBrancheProgTravailModule> CreerBrancheFeuilTrvCommandProperty;
        public static readonly ViewCommandProperty<ParamBrancheProgTravailModule> SupprimerBrancheCommandProperty;
        public static readonly ViewCommandProperty<ParamBrancheProgTravailModule> AfficherOrphelinsCommandProperty;
        public static readonly ViewCommandProperty<ParamBrancheProgTravailModule> ReprendreIntervallesCompteParentCommandProperty;
        public static readonly ViewCommandProperty<ParamBrancheProgTravailModule> ControlerCommandProperty;
        public static readonly ViewCommandProperty<ParamBrancheProgTravailModule> ModifierConditionsCommandProperty;
        public static readonly ViewCommandProperty<ParamBrancheProgTravailModule> ModifierDictionnairesCommandProperty;
        public static readonly ViewValueProperty<ParamBrancheProgTravailModule, int> OngletSelectionneIndexProperty;
        public static readonly ViewCommandProperty<ParamBrancheProgTravailModule> DeplacerBrancheVersLeHautCommandProperty;
        public static readonly ViewCommandProperty<ParamBrancheProgTravailModule> DeplacerBrancheVersLeBasCommandProperty;
        public static readonly ViewCommandProperty<ParamBrancheProgTravailModule> DeplacerBrancheVersLaGaucheCommandProperty;
        public static readonly ViewCommandProperty<ParamBrancheProgTravailModule> DeplacerBrancheVersLaDroiteCommandProperty;
        /// <summary>
        /// The handler for the manual-visa ban works on this selected branch, while the
        /// blocking-control handler works on CurrentItems.CurrentItem.
        /// </summary>
        public static readonly ViewValueProperty<ParamBrancheProgTravailModule, ProgTrvBrancheView> BrancheSelectionneeProperty;
        public static readonly ViewCommandProperty<ParamBrancheProgTravailModule> CopierBrancheCommandProperty;
        public static readonly ViewCommandProperty<ParamBrancheProgTravailModule> CollerBrancheCommandProperty;
        public static readonly ViewCommandProperty<ParamBrancheProgTravailModule> ActualiserCommandProperty;
        public static readonly ViewCommandProperty<ParamBrancheProgTravailModule> OuvrirMemoCommandProperty;
        public static readonly ViewCommandProperty<ParamBrancheProgTravailModule> CopierConditionCommandProperty;
        public static readonly ViewCommandProperty<ParamBrancheProgTravailModule> CouperConditionCommandProperty;
        public static readonly ViewCommandProperty<ParamBrancheProgTravailModule> CollerConditionCommandProperty;
        public static readonly ViewCommandProperty<ParamBrancheProgTravailModule> SupprimerConditionCommandProperty;
        /// <summary>
        /// Text of each condition as shown to the user; both handlers set the manual-visa text to
        /// an empty string after resetting its condition.
        /// </summary>
        public static readonly ViewValueProperty<ParamBrancheProgTravailModule, string> ContenuConditionVisibiliteProperty;
        public static readonly ViewValueProperty<ParamBrancheProgTravailModule, string> ContenuConditionVisaAutomatiqueProperty;
        public static readonly ViewValueProperty<ParamBrancheProgTravailModule, string> ContenuConditionVisaManuelProperty;
        #endregion Propriétés de vue

        #region Champs privés
        /// <summary>
        /// Starts as an empty list, so it is never null once the module is built.
        /// </summary>
        private List<ProgTrvBrancheView> _branchesPourAffichage = new List<ProgTrvBrancheView>();
        #endregion Champs privés

        #region Constructeurs
        /// <summary>
        /// Passing ItemSaveMode to the base class makes the list module save items one at a time.
        /// </summary>
        public ParamBrancheProgTravailModule()
            : base(UIListModuleOptions.ItemSaveMode)
        {
            this.BackupType = global::Lanlavik.Data.BackupType.Sync;
            this.Manager.SaveExecuted += new EventHandler<ExecutedEventArgs>(Manager_SaveExecuted);
            this.Manager.LoadExecuted += new EventHandler<ExecutedEventArgs>(Manager_LoadExecuted);
            this.Manager.PreviewCommandExecuted += new EventHandler<PreviewCommandEventArgs>(Manager_PreviewCommandExecuted);
            // These subscriptions target static property descriptions, so the handlers react to
            // changes raised through those descriptions and not only to this module's own
            // controls.
            ProgTrvBrancheCaracteristiqueView.IntervalleCompteProperty.PreviewFilter += new EventHandler<Lanlavik.Windows.Data.PropertyDescription.PreviewFilterEventArgs<ProgTrvBrancheIntervCptView>>(IntervalleCompteProperty_PreviewFilter);
            BrancheCaracteristiquesProprietesView.EstActifVisaManuelInterditProperty.Changed += new EventHandler<Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, bool?>>(EstActifVisaManuelInterditProperty_Changed);
            BrancheCaracteristiquesProprietesView.EstActifPrendreCptOrhpelinProperty.Changing += new EventHandler<Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, bool?>>(EstActifPrendreCptOrhpelinProperty_Changing);
            BrancheCaracteristiquesProprietesView.EstActifCtrlBloquantProperty.Changed += EstActifCtrlBloquantProperty_Changed;
           
            // Starts empty, so readers of the IArbreDeBranche member get a dictionary rather than
            // null.
            this.ArbreDeBranche = new Dictionary<ProgTrvBrancheView, List<ProgTrvBrancheView>>();
            // Subscribes to the lookup keyed by the worksheet-selection property, so the sheet
            // picker is configured by the handler below each time it opens.
            FeuilleTravailLookupModule.LookupEvents[BrancheFeuilTrvPropView.feuilleSelectionneeIdProperty].Initialize += ParamBrancheProgTravailModule_Initialize;

        }

        /// <summary>
        /// A blocking control and a manual visa are handled as exclusive here: turning the control
        /// on removes every trace of the manual visa on the current item.
        /// </summary>
        private void EstActifCtrlBloquantProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, bool?> e)
        {
            // Null and false leave everything unchanged; only a change to true triggers the reset.
            if (e.CurrentValue.HasValue)
            {
                if (e.CurrentValue.Value)
                {
                    e.EntityView.EstActifVisaManuelInterdit = false;
                    e.EntityView.EstActifCondiVisaManuel = false;
                    // Any edit still open on the manual-visa condition is cancelled before the
                    // object is replaced, so no pending edit stays attached to the discarded
                    // condition.
                    if (this.CurrentItems.CurrentItem.CaracteristiquesBranche.ConditionVisaManuel.IsEditing)
                    {
                        this.CurrentItems.CurrentItem.CaracteristiquesBranche.ConditionVisaManuel.CancelEdit();
                    }
                    // SetValueWithoutEdit installs a new empty visa condition, then an empty
                    // FiltreEvolueCompta inside it, without opening an edit on either object.
                    this.CurrentItems.CurrentItem.CaracteristiquesBranche.SetValueWithoutEdit(ProgTrvBrancheCaracteristiqueView.ConditionVisaManuelProperty, new ProgTrvBrancheConditionVisa());
                    this.CurrentItems.CurrentItem.CaracteristiquesBranche.ConditionVisaManuel.SetValueWithoutEdit<ProgTrvBrancheConditionVisaView, FiltreEvolueCompta, FiltreEvolueComptaView>(ProgTrvBrancheConditionVisaView.ConditionProperty, new FiltreEvolueCompta());
                    this.ContenuConditionVisaManuel = string.Empty;
                }
            }
        }

        /// <summary>
        /// Needs a current item whose characteristics hold an associated worksheet; the lookup
        /// reads its TypeFeuille on each initialisation.
        /// </summary>
        private void ParamBrancheProgTravailModule_Initialize(object sender, InitializeLookupModuleEventArgs<FeuilleTravailLookupParam> e)
        {
            // With type filtering on, the picker offers only sheets of the same type as the sheet
            // already associated with the branch.
            e.Params.FiltrerParType = true;
            e.Params.TypeFeuilleTravail = this.CurrentItems.CurrentItem.CaracteristiquesBranche.FeuilleTrvAssociee.TypeFeuille;
            // Limits the offered sheets to the perimeter of the connected user.
            e.Params.PerimetreId = this.UtilisateurPerimetreId;
        }
        #endregion Constructeurs
        #region Evènements
        /// <summary>
        /// Carries MajBrancheProgTrvEventArgs to subscribers interested in branch updates.
        /// </summary>
        public event EventHandler<MajBrancheProgTrvEventArgs> MiseAJourBranches;
        #endregion Evènements

        #region Méthodes privées
        /// <summary>
        /// Differs from the blocking-control handler: it leaves the ban flag itself unchanged and
        /// acts on BrancheSelectionnee rather than on the current item.
        /// </summary>
        private void EstActifVisaManuelInterditProperty_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<BrancheCaracteristiquesProprietes, BrancheCaracteristiquesProprietesView, bool?> e)
        {
            if (e.CurrentValue.HasValue)
            {
                if (e.CurrentValue.Value)
                {
                    this.BrancheSelectionnee.CaracteristiquesBranche.Proprietes.EstActifCondiVisaManuel = false;
                    // The assistant list of the existing condition entity is emptied first, and
                    // then the whole condition is overwritten with a new one whose assistant list
                    // is also empty.
                    this.BrancheSelectionnee.CaracteristiquesBranche.ConditionVisaManuel.Condition.Entity.AssistantCondition = new List<Lanlavik.Data.AdvancedFilter.FilterElement>();
                    this.BrancheSelectionnee.CaracteristiquesBranche.ConditionVisaManuel.SetValues(new ProgTrvBrancheConditionVisa() { Condition = new FiltreEvolueCompta() { AssistantCondition = new List<Lanlavik.Data.AdvancedFilter.FilterElement>() } }, true);
                    this.ContenuConditionVisaManuel = string.Empty;
                }
            }
        }

        /// <summary>
        /// Decides, entry by entry, which account intervals the interval property shows.
        /// </summary>
        private void IntervalleCompteProperty_PreviewFilter(object sender, Lanlavik.Windows.Data.PropertyDescription.PreviewFilterEventArgs<ProgTrvBrancheIntervCptView> e)
        {
            
            // Accept is the negation of EstCptOrphelin: an interval flagged as an orphan account
            // gives Accept = false and is filtered out, while any other interval is kept.
            e.Accept = !e.EntityView.Entity.EstCptOrphelin;
        }
        #endregion Méthodes privées

    }

}

/*
 * Drives the entry screen for bank-statement operations. The class hooks events on the write,
 * movement and amount views so it can block incomplete lines, lock operations the user may not
 * change, recompute HT and TVA amounts, and check each operation on validation. The bank account
 * currently chosen, CompteIdCourant, is shared by loading, saving and the previous/next account
 * navigation. Setting it reloads the entries, except while InitialiserContexteSaisie holds the
 * InitialisationContexteSaisie state. The tab-focus methods move between operation columns and
 * movement lines, add movements as needed and can switch an operation to split (ventilated) mode,
 * creating a separate TVA movement.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues.Constantes;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.ComponentModel;
using Lanlavik.ServiceModel;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Windows;
using Microsoft.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Module de la saisie des relevés bancaires.
    /// </summary>
    public abstract class ReleveBancaireModuleBase : SaisieEcrituresModuleBase
    {
        /// <summary>
        /// While this state is active, changing CompteIdCourant does not reload the entries.
        /// InitialiserContexteSaisie includes it before setting the account and excludes it after
        /// the base initialisation, so setting the account during start-up does not trigger an
        /// early ChargerEcritures.
        /// </summary>
        private readonly State _initialisationContexteSaisie = new State("initialisationContexteSaisie");
        public State InitialisationContexteSaisie
        {
            get { return _initialisationContexteSaisie; }
        }

        /// <summary>
        /// SaveExecutedInterne reads this state. While it is active, modified operations keep their
        /// EstReconnueAuto flag. Otherwise every modified operation is sent with EstReconnueAuto
        /// set to false.
        /// </summary>
        private readonly State _traitementSansMajRecoAuto = new State("TraitementSansMajRecoAuto");
        public State TraitementSansMajRecoAuto
        {
            get { return _traitementSansMajRecoAuto; }
        }

        /// <summary>
        /// These five fields cache the rights read by the matching properties below. Once a field
        /// holds Update it is no longer refreshed, so it keeps Update even after the current item
        /// changes.
        /// </summary>
        private RightType _date1MouvementRightType;
        private RightType _date2MouvementRightType;
        private RightType _qte1MouvementRightType;
        private RightType _qte2MouvementRightType;
        private RightType _activiteAnalytiqueRightType;

        /// <summary>
        /// Gets or sets a value indicating whether [depuis ecriture].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [depuis ecriture]; otherwise, <c>false</c>.
        /// </value>
        public bool DepuisEcriture { get; set; }

        /// <summary>
        /// Gets or sets the compte bancaire de la liste déroulante.
        /// </summary>
        /// <value>
        /// The compte bancaire.
        /// </value>
        public Guid CompteIdCourant
        {
            get { return GetValue(CompteIdCourantProperty); }

            set { SetValue(CompteIdCourantProperty, value); }
        }
        /// <summary>
        /// View value property behind CompteIdCourant. Its Changed event is hooked in the
        /// constructor and reloads the entries. The account lookup's Initialize event is keyed on
        /// this property.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ListOfEntities<EcritureUI>>.ViewValueProperty<ReleveBancaireModuleBase, Guid> CompteIdCourantProperty = new ViewBase<ListOfEntities<EcritureUI>>.ViewValueProperty<ReleveBancaireModuleBase, Guid>("CompteIdCourant");

        /// <summary>
        /// Contexte du libellé automatique
        /// </summary>
        public override ContexteLibelleAuto ContexteLibelleAuto => ContexteLibelleAuto.ReleveBancaire;

        /// <summary>
        /// All handlers are attached through members reached by type name, not through this
        /// instance. Each constructed module therefore adds its own handlers to those shared
        /// events.
        /// </summary>
        protected ReleveBancaireModuleBase(ContexteSaisieEcriture contexte, params UIModuleOption[] moduleOptions)
            : base(contexte, moduleOptions)
        {
            // Removes the ItemSaveMode option from the options already given to the base
            // constructor.
            RemoveOption(UIListModuleOptions.ItemSaveMode);
            // Validating adds the bank-statement checks to each operation. Initialized sets each
            // operation's read-only state from the user's rights and the operation's state.
            EcritureUIView.EcritureUIViewInstance.Validating += EcritureUIViewInstance_Validating;
            EcritureUIView.EcritureUIViewInstance.Initialized += EcritureUIViewInstance_Initialized;
            // Both preview hooks stop a second movement from being inserted or added while the
            // first one still has no account.
            EcritureUIView.ListeMouvementProperty.PreviewInsertItem += ListeMouvementProperty_PreviewInsertItem;
            EcritureUIView.ListeMouvementProperty.PreviewAddItem += ListeMouvementProperty_PreviewAddItem;
            // Two lookups are set up: the bank-account list bound to CompteIdCourant, and the
            // general account lookup on each movement line, whose rules are relaxed in
            // ReleveBancaireModuleBase_Initialize.
            LienCompteCompteBancaireLookupModule.LookupEvents[CompteIdCourantProperty].Initialize += ReleveBancaireModuleBase_Initialize1;
            CompteIdCourantProperty.Changed += CompteIdCourantProperty_Changed;
            
            // Changing runs before a new HT amount is accepted and can refuse it. Changed then
            // recomputes the line. A TVA change only recomputes the TVA part.
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures.MvtUiInfosReleveBancaireView.MontantHTProperty.Changing += MontantHTProperty_Changing;
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures.MvtUiInfosReleveBancaireView.MontantHTProperty.Changed +=MontantHTProperty_Changed;
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures.MvtUiInfosReleveBancaireView.MontantTVAProperty.Changed += MontantTVAProperty_Changed;

            // When the bank-statement info of an operation is created, it records the operation's
            // first movement as PremierMouvement. The account lookup relies on it.
            Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures.EcriUiInfosReleveBancaireView.EcriUiInfosReleveBancaireViewInstance.Initialized += EcriUiInfosReleveBancaireViewInstance_Initialized;

            // Hooks the account lookup of each movement line. Accounts become optional there and
            // can be created empty, except on a new first line.
            CompteLookupModule.LookupEvents[MouvementUIView.CompteIdProperty].Initialize += ReleveBancaireModuleBase_Initialize;
        }

        /// <summary>
        /// Same check as the insert hook. With exactly one movement, a missing account on that
        /// movement cancels the add and shows the business error. With zero or several movements
        /// nothing is checked.
        /// </summary>
        private void ListeMouvementProperty_PreviewAddItem(object sender, PreviewAddItemEventArgs<MouvementUIView> e)
        {
            if (CurrentItems.CurrentItem.ListeMouvement.HasOnlyOneElement())
            {
                BusinessResult resultat = MouvementRules.ControlerComptePresent(CurrentItems.CurrentItem.ListeMouvement[0].CompteId);
                if (!resultat.IsSuccess)
                {
                    CheckBusinessResult(resultat);
                    // Handled set to true cancels the add, so the list keeps its single movement
                    // until the account is filled.
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Returns false here. Subclasses override it to allow the user to reorder columns.
        /// </summary>
        public virtual bool AutoriseDeplacementColonnes
        {
            get { return false; }
        }

        /// <summary>
        /// Lors de l'insertion d'un mouvement alors que seul le premier mouvement existe,
        /// on vérifie que le compte de ce mouvement est renseigné.
        /// </summary>
        /// <param name="sender">
        /// </param>
        /// <param name="e">
        /// </param>
        private void ListeMouvementProperty_PreviewInsertItem(object sender, PreviewInsertItemEventArgs<MouvementUIView> e)
        {
            // The check only applies when exactly one movement exists, so inserting between
            // existing lines is never blocked by this handler.
            if (CurrentItems.CurrentItem.ListeMouvement.HasOnlyOneElement())
            {
                BusinessResult resultat = MouvementRules.ControlerComptePresent(CurrentItems.CurrentItem.ListeMouvement[0].CompteId);
                if (!resultat.IsSuccess)
                {
                    CheckBusinessResult(resultat);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Every movement account lookup starts with the account optional and allowed to be created
        /// empty when null. The exception below covers the first line of an operation.
        /// </summary>
        private void ReleveBancaireModuleBase_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            e.Params.EstCompteObligatoire = false;
            e.Params.CreerCompteAVideSiNulle = true;
            // All the links in the chain are null-checked because the lookup can initialise before
            // an operation or movement is current. The exception applies only to a new lookup
            // parameter on a movement still in New state that is the very movement recorded as
            // PremierMouvement.
            if (e.IsNewParam
                && CurrentItems != null
                && CurrentItems.CurrentItem != null
                && CurrentItems.CurrentItem.ListeMouvement != null
                && CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null
                && CurrentItems.CurrentItem.ListeMouvement.CurrentItem.EditState == EditState.New
                && CurrentItems.CurrentItem.InfosReleveBancaire != null
                && CurrentItems.CurrentItem.ListeMouvement.CurrentItem == CurrentItems.CurrentItem.InfosReleveBancaire.PremierMouvement)
            {
                // On that new first movement an empty account is not created, so the preview hooks
                // above still see the account as missing.
                e.Params.CreerCompteAVideSiNulle = false;
            }
        }

        /// <summary>
        /// Fills the bank-account lookup with the current dossier and exercise and asks for all
        /// candidate accounts. InitialiserCompteIdCourant and ObtenirListeCompteBancaire use the
        /// same three values.
        /// </summary>
        private void ReleveBancaireModuleBase_Initialize1(object sender, InitializeLookupModuleEventArgs<LienCompteCompteBancaireParam> e)
        {
            e.Params.DossierId = EntreeComptaUIContext.DefaultContext.DossierId;
            e.Params.ExerciceId = ExerciceId;
            e.Params.AfficherTousLesComptesCandidat = true;
        }

        /// <summary>
        /// Computes whether the operation can be edited. If the link for the current account fails
        /// to load, or the right cannot be computed, the handler returns after showing the error
        /// and leaves IsReadOnly unchanged.
        /// </summary>
        private void EcritureUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<EcritureUI, EcritureUIView> e)
        {
            // Re-initialisations caused by SetValues are skipped, so pushing values back after an
            // amount change does not recompute the read-only state.
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
            {
                return;
            }

            // The bank link is read for CompteIdCourant, so the read-only state depends on which
            // account is selected at the time the operation is initialised.
            BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LienCompteCompteBancaire> result = InstanceFor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LienCompteCompteBancaireDataProvider>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LienCompteCompteBancaireDataProvider.Description)
                .ObtenirLienCompteCompteBancaire(EntreeComptaUIContext.DefaultContext.DossierId, ExerciceId, CompteIdCourant);

            if (!CheckBusinessResult(result))
            {
                return;
            }

            // The third argument is true only when bank-statement info exists and its state is
            // valid. With no info, the right is computed as for a non-valid operation.
            BusinessResult<RightType> droit = ReleveBancaireEcriStrategie.DonneDroitModifierOperation(e.EntityView.UpdatingEntity,
                result.Value, e.EntityView.InfosReleveBancaire != null && EtatOperationReleveBancaireHelper.EstValide(e.EntityView.InfosReleveBancaire.Etat));
            if (!CheckBusinessResult(droit))
            {
                return;
            }

            // A missing InfosReleveBancaire counts as inside the accounting availability. Only an
            // explicit EstDispoComptable of false forces read-only.
            bool estOperationDansDispoComptable = e.EntityView.InfosReleveBancaire == null || e.EntityView.InfosReleveBancaire.EstDispoComptable;
            // Read-only unless both hold: the operation is available and the right is exactly
            // Update. Any lesser right, such as read, locks the operation.
            e.EntityView.IsReadOnly = (!estOperationDansDispoComptable || droit.Value != RightType.Update);
        }

        /// <summary>
        /// Asks the strategy on every get. An error is shown through CheckBusinessResult, but Value
        /// is still returned even when the call failed. The code-operation and piece-number rights
        /// below follow the same pattern.
        /// </summary>
        public RightType DateValeurRightType
        {
            get
            {
                BusinessResult<RightType> result = ReleveBancaireEcriStrategie.DonnerDroitAffichageDateValeur();
                CheckBusinessResult(result);
                return result.Value;
            }
        }

        public RightType CodeOperationRightType
        {
            get
            {
                BusinessResult<RightType> result = ReleveBancaireEcriStrategie.DonnerDroitAffichageCodeOperation();
                CheckBusinessResult(result);
                return result.Value;
            }
        }

        /// <summary>
        /// Overrides the base right with the bank-statement strategy's. SaisieNumeroPieceRightType
        /// returns the same right through a property.
        /// </summary>
        public override RightType DonneDroitNoPiece()
        {
            BusinessResult<RightType> result = ReleveBancaireEcriStrategie.DonnerDroitAffichageNumeroPiece();
            CheckBusinessResult(result);
            return result.Value;
        }
        
        public override RightType DonneDroitLibellePiece()
        {
            BusinessResult<RightType> result = ReleveBancaireEcriStrategie.DonnerDroitSaisirLibellePiece();
            CheckBusinessResult(result);
            return result.Value;
        }

        public RightType SaisieNumeroPieceRightType
        {
            get
            {
                BusinessResult<RightType> result = ReleveBancaireEcriStrategie.DonnerDroitAffichageNumeroPiece();
                CheckBusinessResult(result);
                return result.Value;
            }
        }

        public override RightType DonneDroitDateFacture()
        {
            BusinessResult<RightType> result = ReleveBancaireEcriStrategie.DonnerDroitAffichageDateFacture();
            CheckBusinessResult(result);
            return result.Value;
        }

        /// <summary>
        /// DependOn lists the current position and the current item's right as sources. The getter
        /// still keeps a cached Update value through position changes.
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.Date1MouvementRightType")]
        public RightType Date1MouvementRightType
        {
            get
            {
                // With a cached value other than Update and a current item, the value is re-read
                // from that item on every get. Example: the cache holds a read right, the user
                // moves to an item with Update, and the cache becomes Update and stays so. Without
                // a current item the last cached value is returned.
                if (_date1MouvementRightType != RightType.Update && CurrentItems != null && CurrentItems.CurrentItem != null)
                {
                    _date1MouvementRightType = CurrentItems.CurrentItem.Date1MouvementRightType;
                }

                return _date1MouvementRightType;
            }
        }

        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.Date2MouvementRightType")]
        public RightType Date2MouvementRightType
        {
            get
            {
                if (_date2MouvementRightType != RightType.Update && CurrentItems != null && CurrentItems.CurrentItem != null)
                {
                    _date2MouvementRightType = CurrentItems.CurrentItem.Date2MouvementRightType;
                }

                return _date2MouvementRightType;
            }
        }

        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.Qte1MouvementRightType")]
        public RightType Qte1MouvementRightType
        {
            get
            {
                if (_qte1MouvementRightType != RightType.Update && CurrentItems != null && CurrentItems.CurrentItem != null)
                {
                    _qte1MouvementRightType = CurrentItems.CurrentItem.Qte1MouvementRightType;
                }

                return _qte1MouvementRightType;
            }
        }

        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.Qte2MouvementRightType")]
        public RightType Qte2MouvementRightType
        {
            get
            {
                if (_qte2MouvementRightType != RightType.Update && CurrentItems != null && CurrentItems.CurrentItem != null)
                {
                    _qte2MouvementRightType = CurrentItems.CurrentItem.Qte2MouvementRightType;
                }

                return _qte2MouvementRightType;
            }
        }

        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.ActiviteAnalytiqueRightType")]
        public RightType ActiviteAnalytiqueRightType
        {
            get
            {
                if (_activiteAnalytiqueRightType != RightType.Update && CurrentItems != null && CurrentItems.CurrentItem != null)
                {
                    _activiteAnalytiqueRightType = CurrentItems.CurrentItem.ActiviteAnalytiqueRightType;
                }

                return _activiteAnalytiqueRightType;
            }
        }

        /// <summary>
        /// Passes null because DonneRightTypeCodeTVA computes the right from all current entities,
        /// not from the view argument.
        /// </summary>
        public RightType AffichageDonneesTVAEnEnteteRightType
        {
            get { return DonneRightTypeCodeTVA(null); }
        }

        /// <summary>
        /// The validate-write command gets no right in this module.
        /// </summary>
        public override RightType ValiderEcritureCommandRightType
        {
            get { return RightType.None; }
        }

        /// <summary>
        /// Droit de gestion de la TVA au niveau du relevé bancaire.
        /// </summary>
        /// <param name="ecritureUIView">
        /// </param>
        /// <returns>
        /// </returns>
        public override RightType DonneRightTypeCodeTVA(EcritureUIView ecritureUIView)
        {
            // The right is computed over every operation in the list. CurrentEntities must be a
            // List<EcritureUI> at run time, otherwise the cast throws InvalidCastException.
            BusinessResult<RightType> resultat = ReleveBancaireEcriStrategie.DonneDroitGestionTVANiveauReleveBancaire((List<EcritureUI>)CurrentEntities);
            CheckBusinessResult(resultat);
            return resultat.Value;
        }

        protected override ParamSaisieEcritures ChargerParamSaisie()
        {
            // Loads the settings for the current company and user together with the strategy's
            // rules. The value is returned even when CheckBusinessResult reports a failure.
            BusinessResult<ParamSaisieReleveBancaire> result = InstanceFor<ParamSaisieReleveBancaireDataProvider>(
                ParamSaisieReleveBancaireDataProvider.DescriptionReleveBancaire).ChargerParamSaisieReleveBancaire(
                    EntreeComptaUIContext.DefaultContext.IdEntreprise, EntreeComptaUIContext.DefaultContext.UtilisateurId, ReleveBancaireEcriStrategie.ReleveBancaireEcritureRules);
            CheckBusinessResult(result);
            return result.Value;
        }

        protected override void CurrentItemsPropertyDeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<EcritureUIView> e)
        {
            // Only a non-empty base message is replaced with the localized operation-deletion
            // confirmation. A null or empty message is left as it is.
            if (!string.IsNullOrEmpty(e.Message))
            {
                e.Message = ApplicationResources.Instance.GetStringByLanguage
                    ("ComptaGenerale.Ecritures.SaisieReleveBancaireForm.ConfirmationSupOperation", CultureInfo.CurrentUICulture);
            }
        }

        protected override void DeclarerTranslateForStrategies()
        {
            // Note : il faut appeler cette méthode à chaque fois qu'on veut changer de stratégie en cours de saisie.
            // Les ghost operations recréées auront alors cette nouvelle stratégie.

            base.TranslateFor(EcritureStrategieBase.StrategieBaseDescription, ReleveBancaireEcriStrategie.StrategieDescription);
            // Each call pairs a base description with its bank-statement counterpart. Four pairs
            // are declared: write strategy, movement strategy, focus strategy and the settings
            // provider.
            base.TranslateFor(MouvementStrategieBase.StrategieBaseDescription, ReleveBancaireMvtStrategie.StrategieDescription);
            base.TranslateFor(FocusStrategieBase.StrategieBaseDescription, ReleveBancaireFocusStrategie.StrategieDescription);
            base.TranslateFor(ParamSaisieEcrituresDProvider.Description, ParamSaisieReleveBancaireDataProvider.DescriptionReleveBancaire);
        }

        /// <summary>
        /// Resolved through InstanceFor on every access. This class keeps no reference of its own,
        /// so after DeclarerTranslateForStrategies changes the mapping, the next access follows it.
        /// </summary>
        protected Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies.ReleveBancaireEcriStrategie ReleveBancaireEcriStrategie
        {
            get { return InstanceFor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies.ReleveBancaireEcriStrategie>(
                             Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies.ReleveBancaireEcriStrategie.StrategieDescription); }
        }

        protected Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies.ReleveBancaireFocusStrategie ReleveBancaireFocusStrategie
        {
            get { return InstanceFor<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies.ReleveBancaireFocusStrategie>(
                             Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies.ReleveBancaireFocusStrategie.StrategieDescription); }
        }

        private void EcriUiInfosReleveBancaireViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<EcriUiInfosReleveBancaire, EcriUiInfosReleveBancaireView> e)
        {
            // Skipped when the values were pushed with SetValues, so PremierMouvement and the cell
            // colour are set only on a real initialisation.
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
            {
                return;
            }

            // couleur de fond transparente pour la cellule ventilée
            e.EntityView.CouleurFondCelluleVentile = Brushes.Transparent;

            // mémorisation du premier mouvement de l'écriture parente
            EcritureUIView ecritureUIView = e.EntityView.ParentView as EcritureUIView;
            if (ecritureUIView != null && ecritureUIView.ListeMouvement != null)
            {
                // FirstOrDefault leaves PremierMouvement null when the operation has no movement
                // yet. The account lookup then never matches it, and its empty-account creation
                // stays on.
                e.EntityView.PremierMouvement = ecritureUIView.ListeMouvement.FirstOrDefault();
            }
        }

        private void EcritureUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<EcritureUI, EcritureUIView> e)
        {
            // If an earlier rule already failed, no bank-statement check is added, so only the
            // first errors reach the user.
            if (!e.BusinessResult.IsSuccess)
            {
                return;
            }

            // A split operation is checked as a whole by OperationVentileeValide, using the
            // module's IsModifying flag and JournalMaitreId. When DepuisEcriture is true that
            // check is skipped entirely.
            if (e.EntityView.UpdatingEntity.InfosReleveBancaire.EstVentilee)
            {
                if (!DepuisEcriture)
                {
                    e.BusinessResult.Merge(ReleveBancaireEcriStrategie.OperationVentileeValide(e.EntityView.UpdatingEntity,
                        e.EntityView.IsModifying, JournalMaitreId));
                }
            }
            else if (!ReleveBancaireEcriStrategie.PassageOperationSuivanteAutorisee(e.EntityView.UpdatingEntity))
            {
                // For an operation that is not split, the strategy decides whether the user may
                // move on. If not, a sum-of-amounts error is added and validation fails.
                e.BusinessResult.AddError(BusinessErrorKindsCompta.Ecriture.SommeMontantErreur,
                    BusinessErrorResCompta.ReleveBancaire.SommeMontantErreur);
            }
        }

        /// <summary>
        /// Every change of the selected account outside initialisation reloads the entries, so the
        /// navigation methods at the end of the class also reload.
        /// </summary>
        private void CompteIdCourantProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ListOfEntities<EcritureUI>, ReleveBancaireModuleBase, Guid> e)
        {
            // on recharge uniquement après l'initialisation
            if (!States.IsActive(InitialisationContexteSaisie))
            {
                ChargerEcritures();
            }
        }

        /// <summary>
        /// Virtual event raised by DoPositionnerFocusReleveBancaire to ask the view to move focus
        /// to a given place in the statement.
        /// </summary>
        public virtual event EventHandler<PositionnerFocusOperationEventArgs> PositionnerFocusOperation;

        protected virtual void DoPositionnerFocusReleveBancaire(object sender, PositionnementFocusReleveBancaire positionnement)
        {
            // The handler is copied to a local first, so a handler removed between the null check
            // and the call cannot cause a null invocation.
            var handler = PositionnerFocusOperation;
            if (handler != null)
            {
                handler(sender, new PositionnerFocusOperationEventArgs { PositionOperation = positionnement });
            }
        }

        /// <summary>
        /// Gestion du changement de valeur du montant HT d'un mouvement d'écriture pour un relevé bancaire
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MontantHTProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<MvtUiInfosReleveBancaire, MvtUiInfosReleveBancaireView, decimal?> e)
        {
            // Without a current movement the amount is accepted unchecked.
            // CurrentItems.CurrentItem itself is expected to be non-null here.
            if (CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null)
            {
                // The check runs before the new value is accepted and uses e.ProposedValue, so a
                // rejected amount is never stored. The direction passed in is derived from
                // MontantCredit through DonnerSensMontant, so any non-null credit, even 0, counts as
                // Credit.
                e.EntityView.CheckBusinessResult(EcritureStrategieBase.ControlerModifMontantMvt(CurrentItems.CurrentItem.ListeMouvement.CurrentItem.UpdatingEntity, CurrentItems.CurrentItem.UpdatingEntity,
                    EcritureStrategieBase.DonnerEtatEcriture(CurrentItems.CurrentItem), CurrentItems.CurrentItem.ProvenanceEcriture, e.ProposedValue, DonnerSensMontant(CurrentItems.CurrentItem.MontantCredit)));
            }
        }

        /// <summary>
        /// Recomputes the operation and movement after the HT amount has been stored. The strategy
        /// works on the entities being updated, using the credit side and the dossier's rounding
        /// decimals. The results are then pushed back into the views.
        /// </summary>
        private void MontantHTProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<MvtUiInfosReleveBancaire, MvtUiInfosReleveBancaireView, decimal?> e)
        {
            if (CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null)
            {
                EcritureUI updatingEcritureUI = CurrentItems.CurrentItem.UpdatingEntity;
                MouvementUI updatingMouvementUI = CurrentItems.CurrentItem.ListeMouvement.CurrentItem.UpdatingEntity;

                EtatEcriture etatEcriture = EcritureStrategieBase.DonnerEtatEcriture(CurrentItems.CurrentItem);

                // The strategy also receives SupprimerColMtTVA and the write state, so whether the
                // TVA part is recomputed depends on those as well as on the new HT value.
                BusinessResult result = ReleveBancaireEcriStrategie.MajChangementMt(etatEcriture, CurrentItems.CurrentItem.SupprimerColMtTVA,
                    updatingEcritureUI, updatingMouvementUI, CurrentItems.CurrentItem.MontantCredit, e.CurrentValue,
                    InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).NombreDecimalesArrondiMontant);

                if (result.IsSuccess)
                {
                    // Ici on reforce le passage en mode modifié de l'objet car sinon l'écriture ne passe pas forcément en mode modifié (valeur identique).
                    CurrentItems.CurrentItem.SetValues(updatingEcritureUI, false);
                    // The write is pushed before the movement. The two calls differ only in their
                    // boolean argument.
                    CurrentItems.CurrentItem.ListeMouvement.CurrentItem.SetValues(updatingMouvementUI, true);

                    // Affichage des violations
                    if (result.HasViolations())
                    {
                        // A successful result can still carry violations. They are shown as
                        // information and the new amount stays in place.
                        UIBusinessResultHelper.ShowViolations(result);
                    }
                }
                else
                {
                    // On failure the error is attached to the amount view that raised the change,
                    // so it shows next to the field.
                    e.EntityView.CheckBusinessResult(result);
                }
            }
        }

        /// <summary>
        /// Gestion du changement de valeur du montant TVA d'un mouvement d'écriture pour un relevé bancaire
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MontantTVAProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<MvtUiInfosReleveBancaire, MvtUiInfosReleveBancaireView, decimal?> e)
        {
            // Unlike the HT handlers, this one expects a current movement to exist whenever the
            // TVA amount changes.
            MouvementUI updatingMouvementUI = CurrentItems.CurrentItem.ListeMouvement.CurrentItem.UpdatingEntity;

            // The strategy adjusts the movement from the operation's credit amount and the new TVA
            // value, for example placing the TVA on the credit or debit side.
            ReleveBancaireEcriStrategie.MajMtTVAChangementMt (updatingMouvementUI, CurrentItems.CurrentItem.MontantCredit, e.CurrentValue);

            // Ici on reforce le passage en mode modifié de l'objet car sinon l'écriture ne passe pas forcément en mode modifié (valeur identique).
            CurrentItems.CurrentItem.ListeMouvement.CurrentItem.SetValues(updatingMouvementUI, false);
        }

        /// <summary>
        /// The order matters. The state is included first so that setting the account does not
        /// reload, then the account is chosen, then the base initialisation runs with the account
        /// already set, and only then is the state removed.
        /// </summary>
        protected override bool InitialiserContexteSaisie()
        {
            States.Include(InitialisationContexteSaisie);
            
            new CompteBancaireFiltreQuery { TiersId = EntreeComptaUIContext.DefaultContext.DossierId };

            // If no bank account with operations is found, CompteIdCourant keeps whatever value it
            // already had.
            InitialiserCompteIdCourant();

            bool result = base.InitialiserContexteSaisie();

            States.Exclude(InitialisationContexteSaisie);

            return result;
        }

        protected virtual void InitialiserCompteIdCourant()
        {
            LienCompteCompteBancaireParam param = new LienCompteCompteBancaireParam
            {
                DossierId = EntreeComptaUIContext.DefaultContext.DossierId,
                ExerciceId = ExerciceId,
                AfficherTousLesComptesCandidat = true,
                ComptesAvecOperation = true
            };
            // Unlike the lookup and the navigation list, this query sets ComptesAvecOperation, so
            // the first account opened is the first linked account with operations.
            BusinessResult<Guid?> result = ServiceProviderHelper<ILienCompteCompteBancaireService>.Instance.ObtenirCompteIdPremierLienCompteCompteBancaire(param);
            // Both a failed call and a null or empty id leave CompteIdCourant unchanged.
            if (CheckBusinessResult(result) && !result.Value.IsNullOrEmpty())
            {
                CompteIdCourant = result.Value.Value;
            }
        }

        /// <summary>
        /// Sends the added, modified and deleted operations for the selected account in one service
        /// call. Modified ones come from OperationsModifiees, which subclasses can narrow.
        /// </summary>
        protected override void SaveExecutedInterne(object sender, ExecutedEventArgs e)
        {
            List<OperationReleveBancaire> operationsModifiees = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules.ReleveBancaireUITransformation.ListeEcritureUIVersOperationReleveBancaire(OperationsModifiees());
            List<OperationReleveBancaire> operationsAjoutees = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules.ReleveBancaireUITransformation.ListeEcritureUIVersOperationReleveBancaire(AddedEntities.ToList());

            // Automatic-recognition flags are cleared only on modified operations. Added
            // operations are sent as converted.
            if (!States.IsActive(TraitementSansMajRecoAuto))
            {
                foreach (OperationReleveBancaire operation in operationsModifiees)
                {
                    operation.EstReconnueAuto = false;
                }
            }

            // Deleted entities are sent by Id only. The dossier and CompteIdCourant identify where
            // the operations belong.
            BusinessResult result = ServiceProviderHelper<IReleveBancaireService>.Instance.EnregistrerOperationsReleveBancaire
                (EntreeComptaUIContext.DefaultContext.DossierId, CompteIdCourant, operationsAjoutees, operationsModifiees, DeletedEntities.Select(o => o.Id).ToList());
            CheckBusinessResult(result);
        }
        /// <summary>
        /// Adds nothing to the base behaviour.
        /// </summary>
        protected override void AfterSaveExecutedInterne(object sender, ExecutedEventArgs e)
        {
            base.AfterSaveExecutedInterne(sender, e);
        }

        /// <summary>
        /// Méthode qui construit les opérations modifiées à partir des opérations modifiées dans l'interface
        /// </summary>
        /// <returns>Liste des opérations modifiées à enregistrer en base</returns>
        public virtual List<EcritureUI> OperationsModifiees()
        {
            // ToList takes a snapshot, so changes to the module's list after the call do not
            // affect the returned list.
            return ModifiedEntities.ToList();
        }

        /// <summary>
        /// Only the presence of a value matters, not its sign: -5m and 0m both give Credit, and
        /// only null gives Debit.
        /// </summary>
        public static SensMontant DonnerSensMontant(decimal? montantCredit)
        {
            return montantCredit.HasValue ? SensMontant.Credit : SensMontant.Debit;
        }

        /// <summary>
        /// Détermination de la colonne à focaliser.
        /// </summary>
        /// <param name="view">
        /// </param>
        /// <param name="colonneInitiale">
        /// </param>
        /// <param name="sensInverse">
        /// </param>
        /// <returns>
        /// </returns>
        public BusinessResult<ISaisieEcriturePositionnementFocus> DeterminerFocusDepuisReleveBancaire(
            EcritureUIView view, SaisieReleveBancaireColonneFocalisableEcri? colonneInitiale, bool sensInverse)
        {
            // Works out where the focus goes after leaving an operation-level column. Value stays
            // null when view or colonneInitiale is missing, or when no target is found. The result
            // is shown through CheckBusinessResult before it is returned.
            BusinessResult<ISaisieEcriturePositionnementFocus> resultat = new BusinessResult<ISaisieEcriturePositionnementFocus>();
            ISaisieEcriturePositionnementFocus datagridPositionnement = null;

            // #596 Le retour par tabulation ne trouve pas toujours le focus dans le relevé bancaire
            if (view == null && colonneInitiale == SaisieReleveBancaireColonneFocalisableEcri.EcritureActivite && this.CurrentItems != null && this.CurrentItems.CurrentItem != null)
            {
                // Tabbing back into the activity column can arrive without a view. Here the
                // current operation is used instead, so the focus is still found.
                view = this.CurrentItems.CurrentItem;
            }

            if (view != null && colonneInitiale.HasValue)
            {
                // The next column is computed from the current operation's entity, not from the
                // view passed in.
                SaisieReleveBancaireColonneFocalisableEcri? nouvelleColonne =
                    this.DeterminerFocusColonneReleveBancaire(this.CurrentItems.CurrentItem.UpdatingEntity, colonneInitiale, sensInverse);
                if (nouvelleColonne.HasValue)
                {
                    // Another column exists in the operation row, so the focus stays on this
                    // operation at that column.
                    datagridPositionnement = PositionnementDatagridBuilder.CreerPositionnementReleveBancaire(view, nouvelleColonne.Value);
                }
                else if (sensInverse)
                {
                    // Backward with no column left. On the first operation, the search restarts on
                    // this same operation with no initial column. Otherwise it looks at the
                    // previous operation.
                    SaisieReleveBancaireColonneFocalisableEcri? colonneFocalisable =
                        view == this.CurrentItems[0] ?
                            this.DeterminerFocusColonneReleveBancaire(this.CurrentItems.CurrentItem.UpdatingEntity, null, sensInverse) :
                            this.DeterminerFocusColonneReleveBancairePrecedente(null, sensInverse);

                    if (colonneFocalisable.HasValue)
                    {
                        EcritureUIView ecriture;
                        if (view == this.CurrentItems[0])
                        {
                            ecriture = view;
                        }
                        else
                        {
                            ecriture = this.DonnerVueOperationPrecedente(this.CurrentItems.CurrentPosition);
                        }

                        datagridPositionnement = PositionnementDatagridBuilder.CreerPositionnementReleveBancaire(ecriture,
                            colonneFocalisable.Value);
                    }
                }
                else
                {
                    // Forward past the last header column goes into the movements. An operation
                    // that is not split gets movement lines only when the strategy asks for split
                    // mode.
                    SaisieEcriColonneFocalisableMouvement? focus = this.DeterminerFocusColonnePremierMvt(sensInverse);

                    if (!this.CurrentItems.CurrentItem.InfosReleveBancaire.EstVentilee.Value)
                    {
                        // If the strategy does not require split mode, datagridPositionnement
                        // stays null and Value is null.
                        if (ReleveBancaireEcriStrategie.DoitPasserEnModeVentilee(this.CurrentItems.CurrentItem.UpdatingEntity))
                        {
                            // Switching to split mode may add a TVA movement. Its errors are
                            // merged into the result without stopping the flow.
                            resultat.Merge(VentileOperationEnGerantTva());

                            if (focus.HasValue)
                            {
                                // A blank movement is added and initialised against the current
                                // operation, and the focus goes to the last line, which is that
                                // new movement.
                                MouvementUI mouvementUI = new MouvementUI();
                                mouvementUI.InfosReleveBancaire = new MvtUiInfosReleveBancaire();
                                this.CurrentItems.CurrentItem.ListeMouvement.AddEntity(mouvementUI, ListViewAddState.Add);
                                resultat.Merge(EcritureStrategieBase.InitialiserMouvement(mouvementUI, null, this.CurrentItems.CurrentItem.UpdatingEntity,
                                    InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, false, true, null, false, this.ContexteLibelleAuto));

                                datagridPositionnement = PositionnementDatagridBuilder.CreerPositionnementMouvement(this.CurrentItems.CurrentItem.ListeMouvement[this.CurrentItems.CurrentItem.ListeMouvement.Count - 1], focus.Value);
                            }
                        }
                    }
                    // on focalise le premier mouvement
                    else
                    {
                        if (focus.HasValue)
                        {
                            // Already split: the focus goes to the first movement at the column
                            // found for it.
                            datagridPositionnement = PositionnementDatagridBuilder.CreerPositionnementMouvement(this.CurrentItems.CurrentItem.ListeMouvement[0], focus.Value);
                        }
                    }
                }
            }

            resultat.Value = datagridPositionnement;

            CheckBusinessResult(resultat);
            return resultat;
        }

        /// <summary>
        /// Switches the current operation to split mode and, when its first movement carries TVA,
        /// moves that TVA into its own movement. Value is true only when such a movement was added.
        /// </summary>
        protected virtual BusinessResult<bool> VentileOperationEnGerantTva()
        {
            BusinessResult<bool> resultat = new BusinessResult<bool>();
            resultat.Value = false;

            // With no current operation, nothing is changed and false is returned.
            if (this.CurrentItems == null || this.CurrentItems.CurrentItem == null)
            {
                return resultat;
            }

            // EstVentilee is set to true before the TVA movement is built, so the operation stays
            // split even when no TVA movement can be created.
            this.CurrentItems.CurrentItem.InfosReleveBancaire.BeginEdit();
            this.CurrentItems.CurrentItem.InfosReleveBancaire.EstVentilee = true;

            MouvementUIView premierMouvementUIView = this.CurrentItems.CurrentItem.ListeMouvement.FirstOrDefault();

            // The TVA movement is built from the first movement's entity. premierMouvementUIView
            // must be non-null here, since its UpdatingEntity is read.
            BusinessResult<MouvementUI> resultatMvtTva = this.CreerMouvementTVASiNecessaire(premierMouvementUIView.UpdatingEntity);
            resultat.Merge(resultatMvtTva);

            // création du nouveau mouvement
            if (resultat.IsSuccess && resultatMvtTva.Value != null)
            {
                // et on l'ajoute aux mouvements
                this.CurrentItems.CurrentItem.ListeMouvement.AddEntity(resultatMvtTva.Value, ListViewAddState.None);

                // passage en édition du premier mouvement
                premierMouvementUIView.BeginEdit();

                // et on met à jour les montants du premier mouvement
                premierMouvementUIView.InfosReleveBancaire.BeginEdit();
                // Once the TVA has its own line, it is cleared from the first movement so it is
                // not counted twice.
                premierMouvementUIView.MontantTVADebit = null;
                premierMouvementUIView.MontantTVACredit = null;
                premierMouvementUIView.InfosReleveBancaire.MontantTVA = null;

                // Value becomes true only on this path. On any failure or when there is no TVA to
                // split, it stays false.
                resultat.Value = true;
            }

            return resultat;
        }

        /// <summary>
        /// Fonction qui creée un mouvement TVA depuis un mouvement initial
        /// </summary>
        /// <param name="mouvementInitial">
        /// Le mouvement initial à partir duquel on récupère les infos de TVA
        /// </param>
        /// <returns>Le résultat de l'opération</returns>
        protected BusinessResult<MouvementUI> CreerMouvementTVASiNecessaire(MouvementUI mouvementInitial)
        {
            // Value stays null unless a TVA movement is actually built. Callers check Value for
            // null before adding it.
            BusinessResult<MouvementUI> resultat = new BusinessResult<MouvementUI>();

            // Nothing is built without an initial movement, a TVA amount on its bank-statement
            // info, or a TVA id.
            if (mouvementInitial == null || !mouvementInitial.InfosReleveBancaire.MontantTVA.HasValue ||
                mouvementInitial.TVAId.IsNullOrEmpty())
            {
                return resultat;
            }

            // Reads the user's preference for entering TVA amounts. It is compared with true, so a
            // null preference counts the same as false.
            var modeSaisieMontantTVA = InstanceFor<ParamSaisieReleveBancaireDataProvider>(ParamSaisieReleveBancaireDataProvider.DescriptionReleveBancaire).
                PrefUtilisateurReleveBancaire.SaisieMontantsTVA;
            // A movement is built only in this mode. When the preference is true, the result comes
            // back empty.
            bool saisieHT = modeSaisieMontantTVA != true;
            if (saisieHT)
            {
                // on récupère l'id du compte TVA associé à l'exercice en cours
                BusinessResult<Guid?> compteIdTvaResult =
                    InstanceFor<TVADataProvider>(TVADataProvider.Description).DonneCompteIdTvaAExercice(EntreeComptaUIContext.DefaultContext.DossierId, ExerciceId, mouvementInitial.TVAId.Value);
                // The TVA account is looked up for the current exercise. A failure or an empty id
                // stops here with Value still null.
                resultat.Merge(compteIdTvaResult);
                if (!resultat.IsSuccess || !compteIdTvaResult.Value.HasValue)
                {
                    return resultat;
                }

                // The new movement is initialised like any line of the current operation before
                // the TVA data is copied over it, so the copied values take precedence over the
                // initial ones.
                MouvementUI mouvementUI = new MouvementUI();
                mouvementUI.InfosReleveBancaire = new MvtUiInfosReleveBancaire();
                resultat.Merge(EcritureStrategieBase.InitialiserMouvement(mouvementUI, null, this.CurrentItems.CurrentItem.UpdatingEntity,
                    InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte, false, true, null, false, this.ContexteLibelleAuto));
                if (!resultat.IsSuccess)
                {
                    return resultat;
                }

                mouvementUI.Libelle = mouvementInitial.Libelle;
                // The TVA sides map directly onto the new line. Example: MontantTVADebit 20 and
                // MontantTVACredit null give a movement with debit 20 and no credit, on the
                // exercise's TVA account, with the same label, TVA id and rate.
                mouvementUI.MontantDebit = mouvementInitial.MontantTVADebit;
                mouvementUI.MontantCredit = mouvementInitial.MontantTVACredit;
                mouvementUI.TVAId = mouvementInitial.TVAId;
                mouvementUI.TauxTVA = mouvementInitial.TauxTVA;
                mouvementUI.CompteId = compteIdTvaResult.Value.Value;

                resultat.Value = mouvementUI;
            }

            return resultat;
        }

        /// <summary>
        /// Détermine le focus de la colonne pour le mouvement.
        /// </summary>
        /// <param name="ecritureUI">
        /// </param>
        /// <param name="colonneInitiale">
        /// </param>
        /// <param name="sensInverse">
        /// </param>
        /// <returns>
        /// </returns>
        public SaisieReleveBancaireColonneFocalisableEcri? DeterminerFocusColonneReleveBancaire(
            EcritureUI ecritureUI, SaisieReleveBancaireColonneFocalisableEcri? colonneInitiale, bool sensInverse)
        {
            SaisieReleveBancaireColonneFocalisableEcri? resultat = default(SaisieReleveBancaireColonneFocalisableEcri?);
            // The focus strategy always works from the operation's first movement, so ecritureUI
            // must be non-null and have at least one movement.
            BusinessResult<SaisieReleveBancaireColonneFocalisableEcri?> donneesResult =
                FocusStrategieBase.DeterminerFocusColonneReleveBancaire(colonneInitiale, ecritureUI, ecritureUI.ListeMouvement[0],
                    InitialiserMvtFocusParam(sensInverse));

            // If the strategy fails, the error is shown and null is returned, as when no column is
            // found.
            if (CheckBusinessResult(donneesResult))
            {
                resultat = donneesResult.Value;
            }

            return resultat;
        }

        public SaisieReleveBancaireColonneFocalisableEcri? DeterminerFocusColonneReleveBancairePrecedente(
            SaisieReleveBancaireColonneFocalisableEcri? colonneInitiale, bool sensInverse)
        {
            EcritureUI ecritureUI = null;

            // DonnerVueOperationPrecedente returns null at position 0, so ecritureUI is null when
            // the current operation is the first one.
            EcritureUIView ecritureUIView = DonnerVueOperationPrecedente(CurrentItems.CurrentPosition);
            if (ecritureUIView != null)
            {
                ecritureUI = ecritureUIView.UpdatingEntity;
            }

            return DeterminerFocusColonneReleveBancaire(ecritureUI, colonneInitiale, sensInverse);
        }

        /// <summary>
        /// Handles tabbing out of a movement line. An invalid line keeps the focus and cancels the
        /// tab. The last line of a balanced operation jumps to the next operation. The last line of
        /// an unbalanced one gets a new movement. Any other line goes to the next movement.
        /// </summary>
        protected override ISaisieEcriturePositionnementFocus TraiterTabulerMouvement(MouvementUIView view,
            bool sensInverse, ISaisieEcriturePositionnementFocus positionnement)
        {
            bool creerLigneSuivante = false;

            // Validate runs in the current UI culture. On failure the branch further down returns
            // a cancelling positioning.
            if (view.Validate(CultureInfo.CurrentUICulture))
            {
                SaisieEcriColonneFocalisableMouvement? colonneCourante = default(SaisieEcriColonneFocalisableMouvement?);

                // The view is compared by reference with the last element of ListeMouvement.
                if (view == this.CurrentItems.CurrentItem.ListeMouvement[this.CurrentItems.CurrentItem.ListeMouvement.Count - 1])
                {
                    // A balanced operation sends the focus to an operation row: the next
                    // operation, or the current one when it is the last in the list.
                    if (ReleveBancaireEcriStrategie.EstOperationEquilibree(this.CurrentItems.CurrentItem.UpdatingEntity))
                    {
                        EcritureUIView operationView;
                        if (this.CurrentItems.CurrentPosition < this.CurrentItems.Count - 1)
                        {
                            operationView = this.DonnerVueOperationSuivante(this.CurrentItems.CurrentPosition);
                        }
                        else
                        {
                            operationView = this.CurrentItems.CurrentItem;
                        }

                        EcritureUI ecritureUI = operationView.UpdatingEntity;
                        BusinessResult<SaisieReleveBancaireColonneFocalisableEcri?> colonnePremiere =
                            FocusStrategieBase.DonnerPremiereColonneSaisissable(ecritureUI, ecritureUI.ListeMouvement[0],
                                InitialiserMvtFocusParam(sensInverse));
                        SaisieReleveBancaireColonneFocalisableEcri colonne;
                        if (this.CheckBusinessResult(colonnePremiere) &&
                            colonnePremiere.Value.HasValue)
                        {
                            colonne = colonnePremiere.Value.Value;
                        }
                        else
                        {
                            // Falls back to the piece-label column when the strategy fails or
                            // finds no enterable column.
                            colonne = SaisieReleveBancaireColonneFocalisableEcri.EcritureLibellePiece;
                        }

                        positionnement =
                            PositionnementDatagridBuilder.CreerPositionnementReleveBancaire(operationView, colonne);
                    }
                    else
                    {
                        // An unbalanced operation gets a new movement line. ListeMouvement.Add is
                        // expected to make it the current movement, which is then read for the
                        // column.
                        this.CurrentItems.CurrentItem.ListeMouvement.Add();
                        creerLigneSuivante = true;
                        colonneCourante =
                            DeterminerFocusColonneMvt(
                                this.CurrentItems.CurrentItem.ListeMouvement.CurrentItem != null
                                    ? this.CurrentItems.CurrentItem.ListeMouvement.CurrentItem.UpdatingEntity : null,
                                null, sensInverse);
                    }
                }
                else
                {
                    // Not the last line: the column is chosen for the following movement.
                    colonneCourante =
                        DeterminerFocusColonneMvtSuivant(null, sensInverse);
                }

                // When no column is found, the positioning received from the caller is returned
                // unchanged. That is also the case on the balanced path, where colonneCourante
                // stays null.
                if (colonneCourante.HasValue)
                {
                    MouvementUIView mouvementUIViewSuivant;
                    if (creerLigneSuivante)
                    {
                        mouvementUIViewSuivant = this.CurrentItems.CurrentItem.ListeMouvement.CurrentItem;
                    }
                    else
                    {
                        // Takes the movement after the list's current position, so the tabbed view
                        // is expected to be the current movement.
                        mouvementUIViewSuivant = this.CurrentItems.CurrentItem.ListeMouvement[this.CurrentItems.CurrentItem.ListeMouvement.CurrentPosition + 1];
                    }
                    positionnement = PositionnementDatagridBuilder.CreerPositionnementMouvement(mouvementUIViewSuivant, colonneCourante.Value);
                }
            }
            else
            {
                // No target view is given. AnnulerTabulation set to true cancels the tab and
                // leaves the focus on the invalid line, at the account-number column.
                positionnement = PositionnementDatagridBuilder.CreerPositionnementMouvement(null,
                    SaisieEcriColonneFocalisableMouvement.MouvementCompteNumero);
                positionnement.AnnulerTabulation = true;
            }

            return positionnement;
        }

        /// <summary>
        /// Returns false here. Subclasses override it to split an operation when the down arrow is
        /// pressed.
        /// </summary>
        public virtual BusinessResult<bool> VentilerFlecheBas(EcritureUIView vue)
        {
            BusinessResult<bool> resultat = new BusinessResult<bool>();
            resultat.Value = false;

            return resultat;
        }

        protected EcritureUIView DonnerVueOperationSuivante(int positionOrdinale)
        {
            EcritureUIView operationView = null;

            // Returns null on the last operation. Example: with 3 operations, position 1 gives the
            // view at 2, and position 2 gives null.
            if (positionOrdinale < this.CurrentItems.Count - 1)
            {
                operationView = this.CurrentItems.GetItemView(positionOrdinale + 1);
            }

            return operationView;
        }

        protected EcritureUIView DonnerVueOperationPrecedente(int positionOrdinale)
        {
            EcritureUIView operationView = null;

            // Returns null at position 0 and for any negative position.
            if (positionOrdinale > 0)
            {
                operationView = this.CurrentItems.GetItemView(positionOrdinale - 1);
            }

            return operationView;
        }

        /// <summary>
        /// Builds the focus parameters shared by every focus-strategy call here: account-number
        /// size, direction, entry type and the collaborative qualification flag.
        /// </summary>
        private MouvementFocusParam InitialiserMvtFocusParam(bool sensInverse)
        {
            MouvementFocusParam mouvementFocusParam = new MouvementFocusParam
            {
                TailleNoCompte = this.TailleNoCompte,
                SensInverse = sensInverse,
                TypeSaisieEcriture = this.ContexteSaisieCourant.TypeSaisieEcriture,
                EstQualificationRBCollaboratif = this.EstQualificationRBCollaboratif
            };
            return mouvementFocusParam;
        }

        /// <summary>
        /// Menu contextuel affiché.
        /// </summary>
        public Visibility AfficherMenuContextuel
        {
            get { return GetValue(AfficherMenuContextuelProperty); }

            set { SetValue(AfficherMenuContextuelProperty, value); }
        }
        /// <summary>
        /// Backs AfficherMenuContextuel, a Visibility value kept on the module.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ListOfEntities<EcritureUI>>.ViewValueProperty<ReleveBancaireModuleBase, System.Windows.Visibility> AfficherMenuContextuelProperty = new ViewBase<ListOfEntities<EcritureUI>>.ViewValueProperty<ReleveBancaireModuleBase, Visibility>("AfficherMenuContextuel");

        /// <summary>
        /// Bandeau vert affiché.
        /// </summary>
        public RightType AfficherBandeauVert
        {
            get { return GetValue(AfficherBandeauVertProperty); }

            set { SetValue(AfficherBandeauVertProperty, value); }
        }
        /// <summary>
        /// Backs AfficherBandeauVert, which holds a RightType, not a boolean.
        /// </summary>
        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.Windows.Data.ListOfEntities<EcritureUI>>.ViewValueProperty<ReleveBancaireModuleBase, Lanlavik.Rights.RightType> AfficherBandeauVertProperty = new ViewBase<ListOfEntities<EcritureUI>>.ViewValueProperty<ReleveBancaireModuleBase, RightType>("AfficherBandeauVert");

        /// <summary>
        /// Par rapport à la liste des colonnes modifiée dans la relevé bancaire UI certaines données sont mise à jours au niveau de la stratégie.
        /// </summary>
        /// <param name="listeColonne">La liste ordonnée des colonnes</param>
        public void AppliquerOrdreAffichageColonnesreleveBancaire(ObservableCollection<DataGridColumn> listeColonne)
        {
            // Hands the columns, in display order, to the focus strategy. Any error is shown, and
            // nothing is returned to the caller.
            CheckBusinessResult(FocusStrategieBase.AppliquerOrdreAffichageColonnesReleveBancaire(listeColonne));
        }

        /// <summary>
        /// Titre de la colonne "Débit banque" (ou "Crédit banque")
        /// </summary>
        public string TitreColonneDebitOperation
        {
            get
            {
                // The debit title and the credit title swap when the bank presentation is on. If
                // the strategy call fails, the default title is kept. The other three title and
                // tooltip properties follow the same rule.
                string titre = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.ReleveBancaireControl.DebitOperation", CultureInfo.CurrentUICulture);
                BusinessResult<bool> result = ReleveBancaireEcriStrategie.EstPresentationBanque();
                // au changement de l'option PresentationBanque, le champ peut valoir null le temps que la classe se réinitialise
                if (CheckBusinessResult(result) && result.Value)
                {
                    titre = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.ReleveBancaireControl.CreditOperation", CultureInfo.CurrentUICulture);
                }

                return titre;
            }
        }

        /// <summary>
        /// Titre de la colonne "Crédit banque" (ou "Débit banque")
        /// </summary>
        public string TitreColonneCreditOperation
        {
            get
            {
                // Mirror of the debit title: credit by default, debit when the bank presentation
                // is on.
                string titre = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.ReleveBancaireControl.CreditOperation", CultureInfo.CurrentUICulture);
                BusinessResult<bool> result = ReleveBancaireEcriStrategie.EstPresentationBanque();
                // au changement de l'option PresentationBanque, le champ peut valoir null le temps que la classe se réinitialise
                if (CheckBusinessResult(result) && result.Value)
                {
                    titre = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.ReleveBancaireControl.DebitOperation", CultureInfo.CurrentUICulture);
                }

                return titre;
            }
        }

        /// <summary>
        /// Infobulle de la colonne "Débit banque" (ou "Crédit banque")
        /// </summary>
        public string InfobulleColonneDebitOperation
        {
            get
            {
                // Tooltip counterpart of TitreColonneDebitOperation, using the same swap.
                string titre = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.ReleveBancaireControl.DebitOperationInfobulle", CultureInfo.CurrentUICulture);
                BusinessResult<bool> result = ReleveBancaireEcriStrategie.EstPresentationBanque();
                // au changement de l'option PresentationBanque, le champ peut valoir null le temps que la classe se réinitialise
                if (CheckBusinessResult(result) && result.Value)
                {
                    titre = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.ReleveBancaireControl.CreditOperationInfobulle", CultureInfo.CurrentUICulture);
                }

                return titre;
            }
        }

        /// <summary>
        /// Infobulle de la colonne "Crédit banque" (ou "Débit banque")
        /// </summary>
        public string InfobulleColonneCreditOperation
        {
            get
            {
                // Tooltip counterpart of TitreColonneCreditOperation, using the same swap.
                string titre = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.ReleveBancaireControl.CreditOperationInfobulle", CultureInfo.CurrentUICulture);
                BusinessResult<bool> result = ReleveBancaireEcriStrategie.EstPresentationBanque();
                // au changement de l'option PresentationBanque, le champ peut valoir null le temps que la classe se réinitialise
                if (CheckBusinessResult(result) && result.Value)
                {
                    titre = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.ReleveBancaireControl.DebitOperationInfobulle", CultureInfo.CurrentUICulture);
                }

                return titre;
            }
        }

        /// <summary>
        /// Returns the given right only when the category is usable for this domain, dossier and
        /// qualification mode. On a false answer or a failed call it returns None.
        /// </summary>
        protected RightType DeterminerRightTypeCategorie(RightType affichageCategorieUtilisable)
        {
            RightType affichageCategorie = RightType.None;
            BusinessResult<bool> result = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules.ReleveBancaireUIRules.EstCategorieUtilisable(
                ClientContext.Current.DomainId, EntreeComptaUIContext.DefaultContext.DossierId, EstQualificationRBCollaboratif, this.FournisseurDonneesEcriture);

            if (CheckBusinessResult(result) && result.Value)
            {
                affichageCategorie = affichageCategorieUtilisable;
            }

            return affichageCategorie;
        }

        protected override string ObtenirCodeFenetre()
        {
            // Window code used to identify this screen as the bank-statement entry window.
            return CstVueCodeFenetre.EcritureReleveBancaire;
        }

        public override void BrancherVueModule(Lanlavik.Progiciel.Windows.UIForm uiFormMetier)
        {
            // Attaches the view to this module and to the given form, with the two option flags
            // fixed at true and false.
            this.VueModule.InitializeModuleOwner(this, uiFormMetier, true, false);
        }

        /// <summary>
        /// Méthode permettant de naviguer vers le premier compte bancaire du dossier courant
        /// </summary>
        public void NaviguerSurPremierCompteBancaire()
        {
            // The list is fetched again on each call. An empty list leaves the selected account
            // unchanged.
            List<LienCompteCompteBancaire> listeCompteBancaire = this.ObtenirListeCompteBancaire();

            // Selecting an account sets CompteIdCourant, which reloads the entries through its
            // Changed handler.
            if (listeCompteBancaire.HasElement())
            {
                LienCompteCompteBancaire compteBancaire = listeCompteBancaire[0];
                this.AffecterValeursCompteBancaireDansVisuel(compteBancaire.CompteId);
            }
        }

        /// <summary>
        /// Fonction qui permet de valoriser la liste des comptes bancaires du dossier
        /// </summary>
        /// <returns>Liste des infos des intitulés de comptes bancaires du dossier courant</returns>
        public List<LienCompteCompteBancaire> ObtenirListeCompteBancaire()
        {
            List<LienCompteCompteBancaire> listeCompteBancaire = new List<LienCompteCompteBancaire>();

            // Unlike InitialiserCompteIdCourant, ComptesAvecOperation is not set, so navigation
            // may reach accounts that have no operations.
            var param = new LienCompteCompteBancaireParam
            {
                DossierId = EntreeComptaUIContext.DefaultContext.DossierId,
                ExerciceId = ExerciceId,
                AfficherTousLesComptesCandidat = true
            };

            var result = this.InstanceFor<LienCompteCompteBancaireDataProvider>(LienCompteCompteBancaireDataProvider.Description).
                ObtenirListeLienCompteCompteBancaire(param);

            // A failed call or a null value yields an empty list, so callers never receive null.
            if (CheckBusinessResult(result) && result.Value != null)
            {
                listeCompteBancaire = result.Value.ToList();
            }

            return listeCompteBancaire;
        }

        /// <summary>
        /// Méthode permettant de valoriser le compte bancaire dans les contrôles de l'interface
        /// </summary>
        /// <param name="compteId">Le compte bancaire que l'on souhaite afficher</param>
        private void AffecterValeursCompteBancaireDansVisuel(Guid compteId)
        {
            // An empty id, returned when there is no neighbour, leaves the selection as it is.
            if (!compteId.IsNullOrEmpty())
            {
                this.CompteIdCourant = compteId;
            }
        }

        /// <summary>
        /// Méthode permettant de naviguer vers le dernier compte bancaire du dossier courant
        /// </summary>
        public void NaviguerSurDernierCompteBancaire()
        {
            List<LienCompteCompteBancaire> listeCompteBancaire = this.ObtenirListeCompteBancaire();

            if (listeCompteBancaire.HasElement())
            {
                LienCompteCompteBancaire compteBancaire = listeCompteBancaire.Last();
                this.AffecterValeursCompteBancaireDansVisuel(compteBancaire.CompteId);
            }
        }

        /// <summary>
        /// Méthode permettant de naviguer vers le compteBancaire suivant du dossier courant
        /// </summary>
        public void NaviguerSurCompteBancaireSuivant()
        {
            // Moves to the account after the current one. On the last account, DonneCompteSuivant
            // returns an empty id and nothing changes.
            this.NaviguerDansListeCompte(1);
        }

        /// <summary>
        /// Méthode permettant d'aller chercher le compte bancaire suivant ou le compte bancaire précédent dans la liste
        /// déroulante des comptes bancaires
        /// </summary>
        /// <param name="positionRelative">Position relative du compte bancaire par rapport au compte bancaire actuel</param>
        private void NaviguerDansListeCompte(int positionRelative)
        {
            // Fetches the list, picks the neighbour and selects it. An empty id at either end is
            // ignored by AffecterValeursCompteBancaireDansVisuel.
            Guid compteBancaireId = this.ObtenirCompteBancaireDansListeCompte(positionRelative);
            AffecterValeursCompteBancaireDansVisuel(compteBancaireId);
        }

        /// <summary>
        /// Méthode permettant d'obtenir l'identifiant du compte bancaire suivant ou précédent du dossier
        /// </summary>
        /// <param name="positionRelative">Position relative du compte bancaire par rapport au compte bancaire actuel</param>
        /// <returns>L'identifiant du compte bancaire</returns>
        private Guid ObtenirCompteBancaireDansListeCompte(int positionRelative)
        {
            // Stays empty when the list has no element, so navigation does nothing.
            Guid compteBancaireId = Guid.Empty;
            List<LienCompteCompteBancaire> listeCompteBancaire = this.ObtenirListeCompteBancaire();

            if (listeCompteBancaire.HasElement())
            {
                compteBancaireId = ObtenirCompteBancaireParRapportCompteBancaireReference(listeCompteBancaire, positionRelative);
            }

            return compteBancaireId;
        }

        /// <summary>
        /// Méthode permettant d'obtenir le compte bancaire situé à une position relative par rapport au compte bancaire actuel
        /// </summary>
        /// <param name="listeCompteBancaire">Liste des comptes bancaires</param>
        /// <param name="positionRelative">Position relative du compte bancaire par rapport au compte bancaire actuel</param>
        /// <returns>L'identifiant du compte bancaire</returns>
        private Guid ObtenirCompteBancaireParRapportCompteBancaireReference(List<LienCompteCompteBancaire> listeCompteBancaire, int positionRelative)
        {
            Guid compteBancaireId = Guid.Empty;

            // Only -1 and 1 are handled. Any other offset returns an empty id and no move happens.
            if (positionRelative == -1)
            {
                compteBancaireId = this.DonneComptePrecedent(listeCompteBancaire);
            }
            else if (positionRelative == 1)
            {
                compteBancaireId = this.DonneCompteSuivant(listeCompteBancaire);
            }

            return compteBancaireId;
        }

        /// <summary>
        /// Fonction qui donne l'identifiant du compte précédent
        /// </summary>
        /// <param name="listeCompteBancaire">Liste des intitulés de comptes bancaires</param>
        /// <returns>L'identifiant du compte bancaire précédent</returns>
        private Guid DonneComptePrecedent(List<LienCompteCompteBancaire> listeCompteBancaire)
        {
            // Keeps the last account seen before reaching the current one. Example: with [A, B, C]
            // and current B, it returns A. With current A, it returns empty. If the current
            // account is not in the list, it returns C, the last one.
            Guid compteBancaireId = Guid.Empty;

            foreach (LienCompteCompteBancaire compteBancaire in listeCompteBancaire)
            {
                if (!Lanlavik.GuidHelper.IsEqual(compteBancaire.CompteId, this.CompteIdCourant))
                {
                    compteBancaireId = compteBancaire.CompteId;
                }
                else if (Lanlavik.GuidHelper.IsEqual(compteBancaire.CompteId, this.CompteIdCourant))
                {
                    break;
                }
            }

            return compteBancaireId;
        }

        /// <summary>
        /// Fonction qui donne l'identifiant du compte suivant
        /// </summary>
        /// <param name="listeCompteBancaire">Liste des intitulés de comptes bancaires</param>
        /// <returns>L'identifiant du compte bancaire suivant</returns>
        private Guid DonneCompteSuivant(List<LienCompteCompteBancaire> listeCompteBancaire)
        {
            Guid compteBancaireId = Guid.Empty;

            // Walks the list backwards with the same rule as DonneComptePrecedent. With [A, B, C]
            // and current B, it returns C. With current C, it returns empty. With an account not
            // in the list, it returns A, the first one.
            foreach (LienCompteCompteBancaire compteBancaire in listeCompteBancaire.Reverse<LienCompteCompteBancaire>())
            {
                if (!Lanlavik.GuidHelper.IsEqual(compteBancaire.CompteId, this.CompteIdCourant))
                {
                    compteBancaireId = compteBancaire.CompteId;
                }
                else if (Lanlavik.GuidHelper.IsEqual(compteBancaire.CompteId, this.CompteIdCourant))
                {
                    break;
                }
            }

            return compteBancaireId;
        }

        /// <summary>
        /// Méthode permettant de naviguer vers le compte bancaire précédent du dossier courant
        /// </summary>
        public void NaviguerSurCompteBancairePrecedent()
        {
            // Moves to the account before the current one. On the first account, nothing changes.
            this.NaviguerDansListeCompte(-1);
        }

        /// <summary>
        /// Message titre du bouton Dernier
        /// </summary>
        public static string InfoBulleDernier
        {
            // Read from the resources in the current UI culture on every get. The three tooltips
            // below work the same way.
            get  { return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.SaisieReleveBancaireForm.InfoBulleDernier", CultureInfo.CurrentUICulture); }
        }

        /// <summary>
        /// Message titre du bouton Premier
        /// </summary>
        public static string InfoBullePremier
        {
            get { return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.SaisieReleveBancaireForm.InfoBullePremier", CultureInfo.CurrentUICulture); }
        }

        /// <summary>
        /// Message titre du bouton Suivant
        /// </summary>
        public static string InfoBulleSuivant
        {
            get { return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.SaisieReleveBancaireForm.InfoBulleSuivant", CultureInfo.CurrentUICulture); }
        }

        /// <summary>
        /// Message titre du bouton Precedent
        /// </summary>
        public static string InfoBullePrecedent
        {
            get { return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Ecritures.SaisieReleveBancaireForm.InfoBullePrecedent", CultureInfo.CurrentUICulture); }
        }

        /// <summary>
        /// Met à jour la liste des colonnes.
        /// </summary>
        internal virtual void MettreAJourListeColonnes(ObservableCollection<DataGridColumn> ordreColonnes)
        {
        }
    }
}

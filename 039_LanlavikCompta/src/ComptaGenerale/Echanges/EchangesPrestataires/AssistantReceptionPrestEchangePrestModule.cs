/*
 * Drives the reception wizard for an exchange between two providers. From the current step and the
 * imported file type it chooses the next step, and for WWZ files it leads the user through
 * content, selection criteria and complementary modules before building the format definition used
 * to read the file. Change handlers registered in the constructor keep linked checkboxes
 * consistent: the options of each exercise, entries against lettering, pointing and analytic
 * assignments, and analytic settings against analytic assignments. The selected journal list is
 * shared state. It is filled from the received journals or from a lookup, or cleared for manual
 * choice, then checked before leaving the criteria step and passed into the format definition.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq.Expressions;
using System.Windows;
using Lanlavik;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.UIRules;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Module associé à l'assistant de réception d'échange Prestataire/Prestataire
    /// </summary>
    public class AssistantReceptionPrestEchangePrestModule : AssistantReceptionEchangePrestModuleBase
    {
        #region Variables

        /// <summary>
        /// Etape contenu d'échange
        /// </summary>
        public static readonly WizardStepId EtapeContenuEchange = new WizardStepId("EtapeContenuEchange");

        /// <summary>
        /// Etape critères de sélection
        /// </summary>
        public static readonly WizardStepId EtapeCriteresSelection = new WizardStepId("EtapeCriteresSelection");

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur par défaut du module de vue <see cref="AssistantReceptionPrestEchangePrestModule"/>.
        /// </summary>
        public AssistantReceptionPrestEchangePrestModule()
        {
            // L'event n'est abonnée dans le constructeur et non dans OnInitialized
            // car il doit être abonné avant le SetDefaultValues propre à Isarelease
            EchangesPrestUIView.EchangesPrestUIViewInstance.SetDefaultValues += EchangesPrestUIViewInstance_SetDefaultValues;

            // These handlers are added to the static property descriptors of the criteria views,
            // so each module instance that is constructed adds its own handler to the same
            // descriptor events.
            CriteresExerciceEchangesPrestUIView.EstExercice1SelectionneProperty.Changed +=
                EstExercice1SelectionneProperty_Changed;
            CriteresExerciceEchangesPrestUIView.EstExercice2SelectionneProperty.Changed +=
                EstExercice2SelectionneProperty_Changed;

            // Switching between default and manual journal selection replaces the shared
            // ListeJournalSelectione list, which ControlerChangementPageCriteresSelection later
            // requires to be non-empty.
            CriteresSelectionFiltresEchangesPrestUIView.TypeSelectionJournauxProperty.Changed += 
                TypeSelectionJournauxProperty_Changed;
            
            // Unchecking entries cascades to the options that depend on them (lettering, pointing,
            // analytic assignments, TVA declarations and situations).
            CriteresSelectionFiltresEchangesPrestUIView.EstEcrituresSelectionneProperty.Changed +=
                EstEcrituresSelectionneProperty_Changed;

            // This handler and the analytic settings handler registered below form a pair:
            // checking analytic assignments forces the analytic settings on, and unchecking the
            // settings while assignments are selected asks for confirmation.
            CriteresSelectionFiltresEchangesPrestUIView.EstAffectationsAnalytiquesSelectionneProperty.Changed +=
                EstAffectationsAnalytiquesSelectionneProperty_Changed;

            // The two lookup properties for loan and contract data types are declared
            // non-nullable, so these selections cannot be left empty.
            ModulesComplementairesEchangesPrestUIView.TypeDonneesContratsSelectionneProperty.IsNullable = false;

            ModulesComplementairesEchangesPrestUIView.TypeDonneesEmpruntsSelectionneProperty.IsNullable = false;
            
            ModulesComplementairesEchangesPrestUIView.EstParametrageAnalytiqueCocheProperty.Changed +=
                EstParametrageAnalytiqueCocheProperty_Changed;
        }
        #endregion

        #region Méthodes

        /// <summary>
        /// Méthode qui est exécutée au démarrage de l'assistant
        /// On s'abonnera à certains évènements dans cette méthode
        /// </summary>
        public override void OnInitialized()
        {
            // The base initialisation runs before the lookup wiring below, which relies on
            // CurrentItem and the shared selections that the base class exposes.
            base.OnInitialized();
            
            // The helper must exist before the next line, because LookupEvents is indexed by the
            // LookupHelperJournal instance created here.
            InitialiserLookupHelperJournal();
            JournalReceptionLookupModule.LookupEvents[LookupHelperJournal].Initialize += LookupEventsManager_Initialize;
            // Both loan and contract lookups share the same lookup module but are told apart by
            // their view property, and each receives the dates of exercise 1 in its Initialize
            // handler.
            Listes.TypeDonneesEmpruntsContratsLookupModule.LookupEvents[ModulesComplementairesEchangesPrestUIView.TypeDonneesEmpruntsSelectionneProperty].Initialize += TypeDonneesEmpruntsLookup_Initialize;
            Listes.TypeDonneesEmpruntsContratsLookupModule.LookupEvents[ModulesComplementairesEchangesPrestUIView.TypeDonneesContratsSelectionneProperty].Initialize += TypeDonneesContratsLookup_Initialize;

            Manager.Add();
        }

        /// <summary>
        /// Supplies the journal lookup with the journals read from the received WWZ file, so the
        /// user can only pick among journals actually present in the exchange.
        /// </summary>
        private void LookupEventsManager_Initialize(
            object sender, 
            InitializeLookupModuleEventArgs<JournalReceptionLookupModuleParam> e)
        {
            e.Params.ListeJournalEchangePrest = InfosEchangeReceptionWWZ.ListeJournauxRecus;
        }

        /// <summary>
        /// Evènement exécuté lorsque la propriété TypeSelectionJournaux change
        /// </summary>
        /// <param name="sender">Objet déclenchant l'évènement</param>
        /// <param name="e">Arguments de l'évènement</param>
        private void TypeSelectionJournauxProperty_Changed(
            object sender,
            UpdatablePropertyChangedEventArgs<CriteresSelectionFiltresEchangesPrestUI,
                CriteresSelectionFiltresEchangesPrestUIView, TypeSelectionJournaux> e)
        {
            // Default selection takes every journal received in the file. Manual selection empties
            // the list until the user picks journals through OuvrirListeJournauxCommand. If the
            // user moves on while it is still null, the criteria check reports that no journal is
            // selected.
            if (e.CurrentValue == TypeSelectionJournaux.SelectionParDefaut)
            {
                ListeJournalSelectione = InfosEchangeReceptionWWZ.ListeJournauxRecus;
            }
            else if (e.CurrentValue == TypeSelectionJournaux.Manuelle)
            {
                ListeJournalSelectione = null;
            }
        }

        /// <summary>
        /// Fonction "callback" appelé lorsque la valeur de la variable "estExercice1Selectionne" change
        /// </summary>
        /// <param name="sender">Objet comportant les informations relatives à sa periode</param>
        /// <param name="e"></param>
        private void EstExercice1SelectionneProperty_Changed(
            object sender,
            UpdatablePropertyChangedEventArgs<CriteresExerciceEchangesPrestUI, CriteresExerciceEchangesPrestUIView, Boolean?> e)
        {
            // The new value is read through Value, so the handler relies on the checkbox never
            // being null when it changes. Both options of exercise 1 simply follow the checkbox:
            // checking the exercise checks both, unchecking clears both.
            if (e.CurrentValue.Value)
            {
                CurrentItem.CriteresExercice.EstRecuperationEcriANouveauExtournesExo1Coche = true;
                CurrentItem.CriteresExercice.EstIntegrerEcriAjoutModifSupprExo1Coche = true;
            }
            else
            {
                CurrentItem.CriteresExercice.EstRecuperationEcriANouveauExtournesExo1Coche = false;
                CurrentItem.CriteresExercice.EstIntegrerEcriAjoutModifSupprExo1Coche = false;
            }
        }

        /// <summary>
        /// Fonction "callback" appelé lorsque la valeur de la variable "estExercice2Selectionne" change
        /// </summary>
        /// <param name="sender">Objet comportant les informations relatives à sa periode</param>
        /// <param name="e"></param>
        private void EstExercice2SelectionneProperty_Changed(
            object sender,
            UpdatablePropertyChangedEventArgs<CriteresExerciceEchangesPrestUI, CriteresExerciceEchangesPrestUIView, Boolean?> e)
        {
            // Same rule as for exercise 1, applied to the two options of exercise 2. The new value
            // is again read through Value and must be set.
            if (e.CurrentValue.Value)
            {
                CurrentItem.CriteresExercice.EstRecuperationEcriANouveauExtournesExo2Coche = true;
                CurrentItem.CriteresExercice.EstIntegrerEcriAjoutModifSupprExo2Coche = true;
            }
            else
            {
                CurrentItem.CriteresExercice.EstRecuperationEcriANouveauExtournesExo2Coche = false;
                CurrentItem.CriteresExercice.EstIntegrerEcriAjoutModifSupprExo2Coche = false;
            }
        }
        
        /// <summary>
        /// Initialise les valeurs par défaut communes de l'échange en réception
        /// </summary>
        /// <param name="sender">Objet déclenchant l'évènement</param>
        /// <param name="e">Arguments de l'évènement</param>
        private void EchangesPrestUIViewInstance_SetDefaultValues(
            object sender,
            EntityInstancePropertySetDefaultValuesEventArgs<EchangesPrestUI, EchangesPrestUIView> e)
        {
            // Common reception defaults depend on the modules of the installed licence, which is
            // read from the client context and cast to InstalledLicenceBase to reach its module
            // list.
            ReceptionEchangePrestUIRules.InitialiserVPDCommunesEchangePrestReceptionUI(
                e.NewEntity,
                ((InstalledLicenceBase)ClientContext.Current.InstalledLicence).Modules);
        }

        /// <summary>
        /// Limits the loan data type lookup to the period of exercise 1. Both dates are read
        /// through Value, so they must be filled whenever a current item exists. Without a current
        /// item, the parameters keep their defaults.
        /// </summary>
        private void TypeDonneesEmpruntsLookup_Initialize(object sender, InitializeLookupModuleEventArgs<Listes.TypeDonneesECLookupModuleParam> e)
        {
            if (CurrentItem != null)
            {
                e.Params.DtDebut = CurrentItem.CriteresExercice.DateDebutExercice1.Value;
                e.Params.DtFin = CurrentItem.CriteresExercice.DateFinExercice1.Value;
            }
        }

        /// <summary>
        /// Same period restriction as the loan lookup, applied to the contract data type lookup.
        /// </summary>
        private void TypeDonneesContratsLookup_Initialize(object sender, InitializeLookupModuleEventArgs<Listes.TypeDonneesECLookupModuleParam> e)
        {
            if (CurrentItem != null)
            {
                e.Params.DtDebut = CurrentItem.CriteresExercice.DateDebutExercice1.Value;
                e.Params.DtFin = CurrentItem.CriteresExercice.DateFinExercice1.Value;
            }
        }

        /// <summary>
        /// Fonction "callback" appelé lorsque la valeur de la variable "estEcrituresSelectionne" change
        /// </summary>
        /// <param name="sender">Objet comportant les informations relatives à sa periode</param>
        /// <param name="e"></param>
        private void EstEcrituresSelectionneProperty_Changed(
            object sender,
            UpdatablePropertyChangedEventArgs<CriteresSelectionFiltresEchangesPrestUI, CriteresSelectionFiltresEchangesPrestUIView, Boolean?> e)
        {
            // A null value counts as unchecked. Setting analytic assignments to false here
            // re-enters EstAffectationsAnalytiquesSelectionneProperty_Changed, which only reacts
            // to true, so nothing else changes. The TVA declaration and situation selections are
            // reset as well.
            if (!e.CurrentValue.HasValue || !e.CurrentValue.Value)
            {
                CurrentItem.CriteresSelectionFiltres.EstLettrageSelectionne = false;
                CurrentItem.CriteresSelectionFiltres.EstPointageSelectionne = false;
                CurrentItem.CriteresSelectionFiltres.EstAffectationsAnalytiquesSelectionne = false;
                
                RAZListeDeclarationTVA();
                RAZListeSituation();
            }
        }

        /// <summary>
        /// Fonction "callback" appelé lorsque la valeur de la variable "estAffectationsAnalytiquesSelectionne" change
        /// </summary>
        /// <param name="sender">Objet comportant les informations relatives à sa periode</param>
        /// <param name="e"></param>
        private void EstAffectationsAnalytiquesSelectionneProperty_Changed(
            object sender,
            UpdatablePropertyChangedEventArgs<CriteresSelectionFiltresEchangesPrestUI, CriteresSelectionFiltresEchangesPrestUIView, Boolean?> e)
        {
            // Analytic assignments cannot be received without the analytic settings, so checking
            // them forces the settings on. Setting the settings to true does not raise the
            // confirmation in EstParametrageAnalytiqueCocheProperty_Changed, because that handler
            // only reacts to false.
            if (e.CurrentValue.HasValue && e.CurrentValue.Value)
            {
                CurrentItem.ModulesComplementaires.EstParametrageAnalytiqueCoche = true;
            }
        }
        
        private void EstParametrageAnalytiqueCocheProperty_Changed(
            object sender,
            UpdatablePropertyChangedEventArgs<ModulesComplementairesEchangesPrestUI, ModulesComplementairesEchangesPrestUIView, Boolean?> e)
        {
            // Reacts only when the analytic settings are unchecked while analytic assignments are
            // still selected. Unchecking them when assignments are off, or checking them, changes
            // nothing.
            if (e.CurrentValue.HasValue && !e.CurrentValue.Value && CurrentItem.CriteresSelectionFiltres.EstAffectationsAnalytiquesSelectionne == true)
            {
                // The confirmation text is loaded from the application resources in the current
                // culture and offers OK or Cancel.
                var resultat = DialogBox.Confirm(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangeprestForm.ConfirmationReceptionEcrituresSansAnalytique", CultureInfo.CurrentCulture), MessageBoxButton.OKCancel);

                // OK keeps the settings unchecked and drops the analytic assignments. Cancel puts
                // the settings back to true, which re-enters this handler with true and so does
                // nothing more. Any other result leaves both values as they are.
                if (resultat == MessageBoxResult.OK)
                {
                    CurrentItem.CriteresSelectionFiltres.EstAffectationsAnalytiquesSelectionne = false;
                }
                else if (resultat == MessageBoxResult.Cancel)
                {
                    CurrentItem.ModulesComplementaires.EstParametrageAnalytiqueCoche = true;
                }
            }
        }
        
        /// <summary>
        /// Détermine la page suivante a afficher
        /// </summary>
        /// <param name="etapeCourante">Etape courante</param>
        /// <param name="typeFichierEchangeImport">Type de fichier a importer</param>
        /// <returns>Nouvelle Etape</returns>
        protected override BusinessResult<WizardStepId> DonnerPageSuivante(WizardStepId etapeCourante, TypeFichierEchangeImporte typeFichierEchangeImport)
        {
            // The result starts on the current step, so a WWZ step not handled below keeps the
            // wizard where it is.
            var res = new BusinessResult<WizardStepId> {Value = etapeCourante};

            // WWZ path, traced: file choice, then comments, then exchange content, then selection
            // criteria, then complementary modules. Any other file type jumps straight to the
            // end-of-processing page.
            if (typeFichierEchangeImport == TypeFichierEchangeImporte.WWZ)
            {
                if (etapeCourante == PageChoixFichier)
                {
                    res.Value = PageCommentaires;
                }
                else if (etapeCourante == PageCommentaires)
                {
                    res.Value = EtapeContenuEchange;
                }
                else if (etapeCourante == EtapeContenuEchange)
                {
                    // Provider defaults are applied to the entity when leaving the content step,
                    // so the criteria page opens with them already set.
                    MiseAjourEntite(CurrentEntity);
                    res.Value = EtapeCriteresSelection;
                }
                else if (etapeCourante == EtapeCriteresSelection)
                {
                    // Errors from the criteria checks are merged into the result so they reach the
                    // caller, even when the step does not change.
                    var ctrlCriteres = ControlerChangementPageCriteresSelection();
                    res.Merge(ctrlCriteres);

                    // The wizard moves to the complementary modules step only when the criteria
                    // check passes. Otherwise it stays on the criteria step with the merged
                    // errors.
                    if (CheckBusinessResult(ctrlCriteres))
                    {
                        res.Value = EtapeModulesComplementaires;
                    }
                }
            }
            else
            {
                // Autre type de fichier, on affiche directement la page fin traitement
                res.Value = AssistantReceptionEchangePrestModuleBase.PageFinTraitement;
            }
            
            return res;
        }

        /// <summary>
        /// Indique si la page passée en paramètre peut permettre d'aller sur la page suivante
        /// </summary>
        /// <param name="etapeCourante">Etape a vérifier</param>
        /// <returns>valeur:true: autoriser à passer à l'écran suivant, false: ne pas autoriser</returns>
        protected override bool DonnerDroitAllerAutrePageSuivante(WizardStepId etapeCourante)
        {
            // Returns true for exactly three steps: exchange content, selection criteria and
            // complementary modules. It returns false for every other step, including file choice
            // and comments.
            return etapeCourante == EtapeContenuEchange 
                || etapeCourante == EtapeCriteresSelection 
                || etapeCourante == EtapeModulesComplementaires;
        }

        /// <summary>
        /// Initialise la définition du format WWZ à partir de l'échange en cours
        /// </summary>
        /// <returns>Définition du format</returns>
        protected override DefinitionFormatV13EchangePrest InitialiserDefinitionFormatWWZ()
        {
            // The definition is built from the entity being edited, together with the current
            // journal, TVA declaration and situation selections. Those selections must therefore
            // be final by the time this is called.
            DefinitionFormatV13EchangePrest definitionFormat = ReceptionEchangePrestUIRules.InitialiserDefinitionFormatWWZDepuisPrest(
                CurrentItem.UpdatingEntity,
                ListeJournalSelectione,
                ListeDeclarationTVASelectionnee,
                ListeSituationsSelectionnee,
                this);

            // The review access right is copied into the definition only in the provider version.
            // In other versions the flag keeps whatever value the rules method gave it.
            if (EchangeManagerBase.EstVersionPrestataire)
            {
                definitionFormat.PossedeDroitRevisionAccessIsarevise = ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Revision.RevisionAccesIsarevise);
            }

            return definitionFormat;
        }

        #region Composant de choix des journaux

        /// <summary>
        /// LookupHelperJournal
        /// </summary>
        public LookupHelper LookupHelperJournal { get; private set; }

        /// <summary>
        /// Instancie le LookupHelper des journaux
        /// </summary>
        protected void InitialiserLookupHelperJournal()
        {
            // The helper is created once in OnInitialized. It allows several journals to be
            // chosen, and its kind identifier selects the reception journal lookup.
            LookupHelperJournal = LookupHelper.CreateHelper();
            LookupHelperJournal.KindId = "CO.Journaux.JournalReceptionLookupKind";
            LookupHelperJournal.IsMultiSelection = true;
        }

        private void OuvrirLookupHelperJournal()
        {
            // On OK, the selected keys are taken as a list of JournalEchangesPrest. If the keys
            // are not that list type, the `as` cast gives null, and the criteria check later
            // reports that no journal is selected.
            if (DialogResult.OK == LookupHelperJournal.ShowDialog())
            {
                ListeJournalSelectione = LookupHelperJournal.SelectedKeys as List<JournalEchangesPrest>;
            }
            else
            {
                // Si l'utilisateur annule la selection , on se remet en mode sélection par défaut
                CurrentItem.CriteresSelectionFiltres.TypeSelectionJournaux = TypeSelectionJournaux.SelectionParDefaut;
                // Setting the type back to default on the previous line also raises
                // TypeSelectionJournauxProperty_Changed, which assigns this same list. This line
                // sets it directly as well.
                ListeJournalSelectione = InfosEchangeReceptionWWZ.ListeJournauxRecus;
            }
        }

        /// <summary>
        /// Commande d'invocation du lookup des journaux (WWZ)
        /// </summary>
        public ViewCommand OuvrirListeJournauxCommand
        {
            // The command value is read from the static OuvrirListeJournauxCommandProperty
            // descriptor declared below.
            get { return GetValue(OuvrirListeJournauxCommandProperty); }
        }

        /// <summary>
        /// Property descriptor de la propriété 'OuvrirListeJournauxCommand '
        /// </summary>
        public static readonly ViewCommandProperty<AssistantReceptionPrestEchangePrestModule> OuvrirListeJournauxCommandProperty =
            new ViewCommandProperty<AssistantReceptionPrestEchangePrestModule>("OuvrirListeJournauxCommand",
              (sender, e) => { ((AssistantReceptionPrestEchangePrestModule)e.EntityView).OuvrirLookupHelperJournal(); });

        #endregion

        /// <summary>
        /// Retourne l'objet RightType correspondant à l'accès sur la variable <see cref="EstEcrituresCoche"/>
        /// </summary>
        public RightType EstEcrituresRightType
        {
            get
            {
                // Entries are editable only when the EstEcrituresCoche flag is true; otherwise
                // they are shown read-only.
                return EstEcrituresCoche
                    ? RightType.Update
                    : RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Retourne l'objet RightType correspondant à l'accès sur la variable <see cref="EstPointageCoche"/>
        /// </summary>
        [DependOn("CurrentItem.CriteresSelectionFiltres.EstEcrituresSelectionne")]
        public RightType EstPointageRightType
        {
            get
            {
                // Read-only is the default when no item or filter criteria exist yet. Pointing
                // becomes editable only when both EstPointageCoche and the entries checkbox are
                // true. The DependOn attribute re-evaluates this whenever entries change, and
                // EstEcrituresSelectionne is read through Value, so it must not be null.
                var rightType = RightType.ReadOnly;
                if (CurrentItem != null && CurrentItem.CriteresSelectionFiltres != null)
                {
                    rightType = EstPointageCoche && 
                                CurrentItem.CriteresSelectionFiltres.EstEcrituresSelectionne.Value
                        ? RightType.Update
                        : RightType.ReadOnly;
                }
                return rightType;
            }
        }

        /// <summary>
        /// Retourne l'objet RightType correspondant à l'accès sur la variable <see cref="EstLettrageCoche"/>
        /// </summary>
        [DependOn("CurrentItem.CriteresSelectionFiltres.EstEcrituresSelectionne")]
        public RightType EstLettrageRightType
        {
            get
            {
                // Same rule as pointing: lettering is editable only when EstLettrageCoche is true
                // and entries are selected, with read-only as the fallback.
                var rightType = RightType.ReadOnly;
                if (CurrentItem != null && CurrentItem.CriteresSelectionFiltres != null)
                {
                    rightType = EstLettrageCoche && 
                                CurrentItem.CriteresSelectionFiltres.EstEcrituresSelectionne.Value
                        ? RightType.Update
                        : RightType.ReadOnly;
                }
                return rightType;
            }
        }

        /// <summary>
        /// Retourne l'objet RightType correspondant à l'accès sur la variable <see cref="EstAffectationsAnalytiquesCoche"/>
        /// </summary>
        [DependOn("CurrentItem.CriteresSelectionFiltres.EstEcrituresSelectionne")]
        [DependOn(nameof(AnalytiqueRightType))]
        public RightType EstAffectationAnalytiqueRightType
        {
            get
            {
                // Three levels apply. Hidden when AnalytiqueRightType is hidden. Otherwise
                // read-only by default, and editable only when EstAffectationsAnalytiquesCoche and
                // entries are both true. Example: analytic right visible, flag true, entries
                // unchecked gives read-only. Checking entries then gives update through the
                // DependOn on EstEcrituresSelectionne.
                var rightType = RightType.Hidden;
                if (AnalytiqueRightType != RightType.Hidden)
                {
                    rightType = RightType.ReadOnly;

                    if (CurrentItem != null && CurrentItem.CriteresSelectionFiltres != null)
                    {
                        rightType = EstAffectationsAnalytiquesCoche &&
                                    CurrentItem.CriteresSelectionFiltres.EstEcrituresSelectionne.Value
                            ? RightType.Update
                            : RightType.ReadOnly;
                    }
                }
                return rightType;
            }
        }

        /// <summary>
        /// Retourne l'objet RightType correspondant à l'accès sur la variable <see cref="EstTiersCoche"/>
        /// </summary>
        public RightType EstTiersRightType
        {
            get
            {
                // Third parties are editable only when the EstTiersCoche flag is true; otherwise
                // read-only.
                return EstTiersCoche
                    ? RightType.Update
                    : RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Retourne l'objet RightType correspondant à l'accès sur la variable <see cref="EstExercice2Selectionne"/>
        /// </summary>
        [DependOn("CurrentItem.CriteresExercice.DateDebutExercice1")]
        [DependOn("CurrentItem.CriteresExercice.DateFinExercice1")]
        public RightType EstExercice2SelectionneRightType
        {
            get
            {
                var rightType = RightType.ReadOnly;
                if (CurrentItem != null && CurrentItem.CriteresExercice != null)
                {
                    // Exercise 2 becomes read-only only when it is unchecked and either has no
                    // start date or shares its start or end day with exercise 1. Examples:
                    // unchecked with no start date 2 gives read-only. Unchecked with different
                    // start and end days gives update. Checked always gives update, so the user
                    // can still uncheck it.
                    rightType = !CurrentItem.CriteresExercice.EstExercice2Selectionne.Value
                        && (CurrentItem.CriteresExercice.DateDebutExercice2 == null ||
                            DateHelper.ComparesDates(CurrentItem.CriteresExercice.DateDebutExercice1,
                                CurrentItem.CriteresExercice.DateDebutExercice2, DateComparisonType.DateOnly) == 0 ||
                            DateHelper.ComparesDates(CurrentItem.CriteresExercice.DateFinExercice1,
                                CurrentItem.CriteresExercice.DateFinExercice2, DateComparisonType.DateOnly) == 0)
                            ? RightType.ReadOnly
                            : RightType.Update;
                }
                return rightType;
            }
        }

        /// <summary>
        /// Permet d'obtenir l'identifiant de message dans le cas un problème de compte bancaire en double
        /// </summary>
        /// <returns>Identifiant de message</returns>
        protected override String ObtenirIdMessageControlePrealableComptesBancaires()
        {
            // The message key is used by the base class when its preliminary check finds a
            // duplicated bank account.
            return "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.ControleDoublonCompteBancairePrest";
        }

        #region Fonctions privées autres

        /// <summary>
        /// Actualise le choix de l'exercice 2
        /// </summary>
        protected override void ActualiserChoixExercice2()
        {
            // Two separate triggers reset exercise 2. The first needs exercise 2 to be checked and
            // both start dates to share the same day. The second only needs both end dates present
            // and on the same day, whatever the checkbox state. In both cases exercise 2 and its
            // identifier and options are cleared, because the two exercises cover the same period.
            if (CurrentItem != null && CurrentItem.CriteresExercice != null)
            {
                // Si l'exercice du destinataire est selectionne et commence le même jour que celui du prestataire,
                // ou si les dates de fin des deux exercices sont égales, on decoche tout.
                if ((CurrentItem.CriteresExercice.EstExercice2Selectionne.HasValue &&
                     CurrentItem.CriteresExercice.EstExercice2Selectionne.Value &&
                     CurrentItem.CriteresExercice.DateDebutExercice1.HasValue &&
                     CurrentItem.CriteresExercice.DateDebutExercice2.HasValue &&
                     DateHelper.ComparesDates(CurrentItem.CriteresExercice.DateDebutExercice1,
                         CurrentItem.CriteresExercice.DateDebutExercice2, DateComparisonType.DateOnly) == 0) ||
                    (CurrentItem.CriteresExercice.DateFinExercice1.HasValue &&
                     CurrentItem.CriteresExercice.DateFinExercice2.HasValue &&
                     DateHelper.ComparesDates(CurrentItem.CriteresExercice.DateFinExercice1,
                         CurrentItem.CriteresExercice.DateFinExercice2, DateComparisonType.DateOnly) == 0))
                {
                    // The identifier and all three options of exercise 2 are cleared with the
                    // checkbox, so no option stays active for an exercise that is not selected.
                    CurrentItem.CriteresExercice.EstExercice2Selectionne = false;
                    CurrentItem.CriteresExercice.Exercice2Id = null;
                    CurrentItem.CriteresExercice.EstIntegrerEcriAjoutModifSupprExo2Coche = false;
                    CurrentItem.CriteresExercice.EstRecuperationEcriANouveauExtournesExo2Coche = false;
                    CurrentItem.CriteresExercice.EstSuppressionEcrituresDestinataireExercice2Cochee = false;
                }
            }
        }
        
        /// <summary>
        /// Détermine si les contrôles doivent être fait sur la période
        /// </summary>
        /// <param name="typeEchange">type</param>
        /// <returns>Si les contrôles doivent être fait sur la période</returns>
        protected override bool EstControlePrealablePeriodeObligatoire(
            TypeFichierEchangeImporte typeEchange)
        {
            // Only WWZ files skip the mandatory preliminary period check. Their periods are
            // checked in ControlerPeriode when the wizard reaches the criteria step.
            return typeEchange != TypeFichierEchangeImporte.WWZ;
        }

        /// <summary>
        /// Effectue le control de l'exercice ou la date
        /// </summary>
        /// <param name="typeEchange">type</param>
        /// <param name="etape">Etape en cours</param>
        /// <returns>Busines result</returns>
        protected override BusinessResult ControlerPeriode(
            TypeFichierEchangeImporte typeEchange,
            WizardStepId etape)
        {
            BusinessResult brCtrl;
            // For WWZ at the criteria step, only the dates of checked exercises are sent to
            // EchangesRules.ControlerPeriode. Example: with only exercise 1 checked, the two
            // exercise 2 dates are passed as null. Every other type or step goes to the base
            // control.
            if (typeEchange == TypeFichierEchangeImporte.WWZ
                && etape == EtapeCriteresSelection)
            {
                if (CurrentItem != null && CurrentItem.UpdatingEntity != null)
                {
                    EchangesPrestUI prestReception = CurrentItem.UpdatingEntity;

                    DateTime? dateDebut1 = null;
                    DateTime? dateFin1 = null;
                    DateTime? dateDebut2 = null;
                    DateTime? dateFin2 = null;
                    // The entity being edited exposes these selections as plain booleans, while
                    // the view exposes them as nullable values.
                    if (prestReception.CriteresExercice.EstExercice1Selectionne)
                    {
                        dateDebut1 = prestReception.CriteresExercice.DateDebutExercice1;
                        dateFin1 = prestReception.CriteresExercice.DateFinExercice1;
                    }
                    if (prestReception.CriteresExercice.EstExercice2Selectionne)
                    {
                        dateDebut2 = prestReception.CriteresExercice.DateDebutExercice2;
                        dateFin2 = prestReception.CriteresExercice.DateFinExercice2;
                    }

                    brCtrl = EchangesRules.ControlerPeriode(
                        prestReception.DossierId,
                        dateDebut1,
                        dateFin1,
                        dateDebut2,
                        dateFin2,
                        FournisseurDonneesEchanges);
                }
                else
                {
                    // Without a current item or entity being edited, no control runs and a new,
                    // empty BusinessResult is returned.
                    brCtrl = new BusinessResult();
                }
            }
            else
            {
                brCtrl = base.ControlerPeriode(typeEchange, etape);
            }

            return brCtrl;
        }

        /// <summary>
        /// Décoche tous les modules sur l'étape de sélection des contenus d'échanges
        /// </summary>
        /// <param name="echangePrestUI">Echange en cours</param>
        protected override void CocherModuleParDefaut(EchangesPrestUI echangePrestUI)
        {
            // The base defaults are applied first. Then every complementary module listed below is
            // unchecked, so the content step starts with none of them selected.
            base.CocherModuleParDefaut(echangePrestUI);

            echangePrestUI.ModulesComplementaires.EstApprovisionnementsCoche = false;
            echangePrestUI.ModulesComplementaires.EstImmobilisationsCoche = false;
            echangePrestUI.ModulesComplementaires.EstEmpruntsCoche = false;
            echangePrestUI.ModulesComplementaires.EstContratsCoche = false;
            echangePrestUI.ModulesComplementaires.EstStocksCoche = false;
            echangePrestUI.ModulesComplementaires.EstDeclarationsTVACoche = false;
            echangePrestUI.ModulesComplementaires.EstModelesEcrituresCoche = false;
            echangePrestUI.ModulesComplementaires.EstRelevesBancairesCoche = false;
            echangePrestUI.ModulesComplementaires.EstDocumentsAssociesCoche = false;
            echangePrestUI.ModulesComplementaires.EstSituationsCoche = false;
            echangePrestUI.ModulesComplementaires.EstDossiersEtalonsCoche = false;

            // The TVA declaration and situation lists are emptied in place, so they must already
            // exist. The module checkboxes and these lists stay in step with each other.
            ListeDeclarationTVASelectionnee.Clear();
            ListeSituationsSelectionnee.Clear();
        }

        /// <summary>
        /// Initialise les valeurs par défaut prestataire de l'échange en réception
        /// </summary>
        /// <param name="echangePrestUI">Echange prest en cours</param>
        private static void MiseAjourEntite(EchangesPrestUI echangePrestUI)
        {
            // Applies the provider-specific reception defaults. It is called when leaving the
            // exchange content step.
            ReceptionEchangePrestUIRules.InitialiserVPDPrestEchangePrestReceptionUI(echangePrestUI);
        }

        /// <summary>
        /// Permet de controler le changement de page sur la page de criteres de selection
        /// </summary>
        /// <returns>les erreurs de controes</returns>
        private BusinessResult ControlerChangementPageCriteresSelection()
        {
            // The checks run in a fixed order and stop at the first failing stage: at least one
            // exercise checked, a start date for exercise 1, each checked exercise loaded by its
            // start date, the rules check of the criteria page, and finally a non-empty journal
            // list.
            var res = new BusinessResult();
            res.Merge(ControlerSelectionExercice());
            if (res.IsSuccess)
            {
                // Exercise 1's start date is required even when only exercise 2 is checked. The
                // method returns at once here, so no exercise is loaded and the journals are not
                // checked.
                if (CurrentItem.UpdatingEntity.CriteresExercice.DateDebutExercice1 == null)
                {
                    res.AddError(() => CurrentItem.CriteresExercice.DateDebutExercice1, BusinessErrorKindsCompta.Common.DonneeObligatoire,
                        "ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.DateObligatoire");
                    return res;
                }

                // On vérifie l'exercice sélectionné.
                FiltreExercice filtreExercice = new FiltreExercice();
                // A single FiltreExercice is shared by both exercise loads and then passed to the
                // rules check. An exercise that is not checked keeps the value of a new, empty
                // BusinessResult<Exercice>.
                BusinessResult<Exercice> resultatExercice1 = new BusinessResult<Exercice>();
                if (CurrentItem.CriteresExercice.EstExercice1Selectionne.HasValue &&
                    CurrentItem.CriteresExercice.EstExercice1Selectionne.Value)
                {
                    resultatExercice1 = ChargerExerciceParDate(filtreExercice,
                        CurrentItem.UpdatingEntity.CriteresExercice.DateDebutExercice1.Value);
                    res.Merge(resultatExercice1);
                }

                BusinessResult<Exercice> resultatExercice2 = new BusinessResult<Exercice>();
                if (CurrentItem.CriteresExercice.EstExercice2Selectionne.HasValue &&
                    CurrentItem.CriteresExercice.EstExercice2Selectionne.Value)
                {
                    // Exercise 2 is loaded from its own start date, which is read through Value
                    // and must therefore be filled whenever exercise 2 is checked.
                    resultatExercice2 = ChargerExerciceParDate(filtreExercice,
                        CurrentItem.UpdatingEntity.CriteresExercice.DateDebutExercice2.Value);
                    res.Merge(resultatExercice2);
                }

                if (res.IsSuccess)
                {
                    // The rules receive both loaded exercises and the shared filter. It runs only
                    // when every load succeeded, so the exercises it receives are the ones just
                    // found.
                    BusinessResult resultat = ReceptionEchangePrestUIRules.ControlerPageCriteresSelection(
                        CurrentItem.UpdatingEntity,
                        resultatExercice1.Value,
                        resultatExercice2.Value,
                        filtreExercice,
                        this);
                    res.Merge(resultat);

                    if (res.IsSuccess)
                    {
                        // A null or empty journal list both raise the same required-data error,
                        // reported without a target property.
                        if (ListeJournalSelectione == null || ListeJournalSelectione != null && !ListeJournalSelectione.HasElement())
                        {
                            res.AddError(BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.AucunJournalSelectionne");
                        }
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Methode controlant les champs des CtrlDate Exercice
        /// </summary>
        /// <returns>Erreur a afficher</returns>
        private BusinessResult ControlerSelectionExercice()
        {
            // A null checkbox counts as unchecked. The error is added only when neither exercise
            // is checked, so having either exercise 1 or exercise 2 checked is enough.
            var retour = new BusinessResult();

            //on verifie si un exercice a ete saisit.
            if ((CurrentItem.CriteresExercice.EstExercice1Selectionne == null ||
                 CurrentItem.CriteresExercice.EstExercice1Selectionne.Value == false) &&
                (CurrentItem.CriteresExercice.EstExercice2Selectionne == null ||
                 CurrentItem.CriteresExercice.EstExercice2Selectionne.Value == false))
            {
                retour.AddError(BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.AucunExerciceSelectionne");
            }

            return retour;
        }
        
        #endregion
        #endregion
    }
}

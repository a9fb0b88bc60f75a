/*
 * Backs the entry screen for one analytic activity. A caller first runs InitialiserContexte, which
 * stores the dossier, exercice and axe ids, the caller's optional activity code and the existing
 * activities, then starts an add. The constructor connects handlers to shared view, lookup and
 * property events. New entities get defaults from the axis, lookups are filtered by the stored
 * ids, and typing a merged code either reloads a matching activity or rebuilds quantities from the
 * parent node. Validation chains rule, uniqueness and etalon checks, and saving may ask about the
 * following exercice before sending the current entity to the activity service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using CO.Res.Unlocalized.ComptaGenerale.Common;
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    public class SaisieActiviteModule : UIItemModule<Activite, SaisieActivite.ActiviteView>
    {
        #region Fields


        /// <summary>
        /// Cache behind PreferencesAnalytiques, filled on first read for the current DossierId.
        /// </summary>
        private CO_PrefAnalytique _prefsAnalytiques;
        #endregion

        #region Constructor
        /// <summary>
        /// Every handler below reads DossierId, ExerciceId and AxeId, so those must be set before
        /// the views or lookups raise events.
        /// </summary>
        public SaisieActiviteModule()
        {
            SaisieActivite.ActiviteView.ActiviteViewInstance.SetDefaultValues += ActiviteViewInstance_SetDefaultValues;
            // Both lookups use the same handler name; C# picks the overload from the params type,
            // activity or reference.
            ActiviteLookupModule.LookupEvents[SaisieActivite.ActiviteView.IdProperty].Initialize += SaisieActiviteModule_Initialize;
            ActiviteReferenceLookupModule.LookupEvents[SaisieActivite.ActiviteView.ActiRefCodeProperty].Initialize += SaisieActiviteModule_Initialize;
            SaisieActivite.ActiviteView.ActiviteViewInstance.Validating += ActiviteViewInstance_Validating;
            Manager.SaveExecuted += Manager_SaveExecuted;
            CodeActiviteView.CodeFusionProperty.Changed += CodeFusionProperty_Changed;
            CodeActiviteView.CodeFusionProperty.Changing += CodeFusionProperty_Changing;
        }
        #endregion

        #region InputProperties
        /// <summary>
        /// Input context of the screen, set by InitialiserContexte before Manager.Add so default
        /// values and lookups see it.
        /// </summary>
        public static readonly ViewValueProperty<SaisieActiviteModule, Guid> DossierIdProperty = new ViewValueProperty<SaisieActiviteModule, Guid>(nameof(DossierId));

        public static readonly ViewValueProperty<SaisieActiviteModule, Guid> ExerciceIdProperty = new ViewValueProperty<SaisieActiviteModule, Guid>(nameof(ExerciceId));

        public static readonly ViewValueProperty<SaisieActiviteModule, Guid> AxeIdProperty = new ViewValueProperty<SaisieActiviteModule, Guid>(nameof(AxeId));
        #endregion

        #region Properties
        public Guid DossierId
        {
            get { return GetValue(DossierIdProperty); }
            set { SetValue(DossierIdProperty, value); }
        }

        public Guid ExerciceId
        {
            get { return GetValue(ExerciceIdProperty); }
            set { SetValue(ExerciceIdProperty, value); }
        }

        public Guid AxeId
        {
            get { return GetValue(AxeIdProperty); }
            set { SetValue(AxeIdProperty, value); }
        }

        /// <summary>
        /// Split code passed by the calling screen, set only when InitialiserContexte receives a
        /// non-empty code; it is never reset afterwards.
        /// </summary>
        private CodeActivite codeActiviteEcranAppelant { get; set; }
        /// <summary>
        /// Activities used by VerifierUnicite; filled only in InitialiserContexte, and an empty
        /// list when the load fails or returns null.
        /// </summary>
        private List<Activite> listeActiviteEcranAppelant { get; set; }

        private CO_PrefAnalytique PreferencesAnalytiques
        {
            get
            {
                // A failed load leaves the field null, so the next read tries again.
                if (_prefsAnalytiques == null)
                {
                    var resultat = InstanceFor<AnalytiquePrefDataProvider>().ChargerSynthese(DossierId);
                    if (CheckBusinessResult(resultat))
                        _prefsAnalytiques = resultat.Value;
                }
                return _prefsAnalytiques;
            }
        }

        /// <summary>
        /// False both when preferences could not be loaded and when GereDecoupe is not true.
        /// </summary>
        public bool GererDecoupe => PreferencesAnalytiques?.GereDecoupe is true;
        #endregion

        #region EventsHandlers

        /// <summary>
        /// Evènement survenant lors de l'initialisation d'un lookup
        /// </summary>
        private void SaisieActiviteModule_Initialize(object sender, InitializeLookupModuleEventArgs<ActiviteLookupParams> e)
        {
            // Restricts the activity lookup to the screen's dossier, exercice and axe.
            e.Params.DossierId = DossierId;
            e.Params.ExerciceId = ExerciceId;
            e.Params.AxeAnalytiqueId = AxeId;
        }

        private void SaisieActiviteModule_Initialize(object sender, InitializeLookupModuleEventArgs<ActiviteReferenceLookupParams> e)
        {
            // The reference lookup is filtered by dossier only.
            e.Params.DossierId = DossierId;
        }

        /// <summary>
        ///Evenement survenant lors de la définition de valeurs par défaut
        /// de la saisie d'un activite
        /// </summary>
        private void ActiviteViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<Activite, SaisieActivite.ActiviteView> e)
        {
            // If the axis cannot be loaded, the new entity is left uninitialised and not marked
            // recordable.
            var axeResult = InstanceFor<AxeDataProvider>().ChargerAxe(DossierId, ExerciceId, AxeId);
            if (CheckBusinessResult(axeResult))
            {
                ActiviteRules.Initialiser(e.NewEntity, DossierId, ExerciceId, axeResult.Value);
                // With a caller code, the entity is prefilled and takes the quantities of its
                // parent in the activity tree, then is flagged recordable so it can be saved
                // without further edits.
                if (codeActiviteEcranAppelant != null)
                {
                    e.NewEntity.CodeActivite = codeActiviteEcranAppelant;
                    var noeudActiviteParent = ArbreActiviteRules.DonnerNoeudActiviteParent(e.NewEntity, InstanceFor<ActiviteDataProvider>().DonnerArbreActivite(DossierId, ExerciceId, AxeId));
                    if (noeudActiviteParent != null)
                    {
                        var listeActiviteQuantite = ActiviteRules.ReporterQuantitesActivite(noeudActiviteParent, e.NewEntity.Id, false, false);
                        e.NewEntity.ListeActiviteQuantite.AddRange(listeActiviteQuantite);
                    }
                    e.IsRecordable = true;
                }
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Initialiser le contexte de visualisation de l'écran de saisie d'une activité analytique
        /// </summary>
        public void InitialiserContexte(Guid dossierId, Guid exerciceId, Guid axeId, string codeActivite)
        {
            DossierId = dossierId;
            ExerciceId = exerciceId;
            AxeId = axeId;
            // A null or empty code keeps whatever code was stored by an earlier call.
            if (!string.IsNullOrEmpty(codeActivite))
                codeActiviteEcranAppelant = CodeActiviteRules.DecouperCodeActivite(codeActivite);
            var listeActivite = new BusinessResult<IEnumerable<Activite>>();
            // Loads all activities of the dossier and exercice with no domain filter, for the
            // uniqueness check.
            listeActivite = InstanceFor<ActiviteDataProvider>().ChargerListeActivite(domaineId: null, dossierId: dossierId, exerciceId: exerciceId);
            if (CheckBusinessResult(listeActivite) && listeActivite.Value != null)
                listeActiviteEcranAppelant = listeActivite.Value.ToList();
            else
                listeActiviteEcranAppelant = new List<Activite>();
            // Must come last: the default-values handler reads the ids and caller code set above.
            Manager.Add();
        }

        #endregion

        #region Action
        private void CodeFusionProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CodeActivite, CodeActiviteView, string> e)
        {
            //Ne faire le contrôle que s'il il existe un code d'activité saisit.
            if (string.IsNullOrEmpty(e.ProposedValue))
                return;

            // Acts only when the code view belongs to an activity entry view.
            if (e.EntityView.ParentView is SaisieActivite.ActiviteView activiteView)
            {
                VerifierUnicite(activiteView, e.ProposedValue, e.BusinessResult);
                // The etalon check runs only after uniqueness passed and only for a dossier
                // holding the Pivot role.
                if (e.BusinessResult.IsSuccess && DossierEtalonRules.PossedeRole(InstanceFor<DossierDataProvider>().ChargerDossierCourant(DossierId).Value, RoleEtalon.Pivot))
                    e.BusinessResult.Merge(VerifierPossibiliteCreationEtalon(e.ProposedValue, e.EntityView));
            }
        }

        private void CodeFusionProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CodeActivite, CodeActiviteView, string> e)
        {
            if (e.EntityView.ParentView is SaisieActivite.ActiviteView activiteView)
            {
                // Looks up an existing activity in this dossier and exercice by the split form of
                // the new code.
                var result = e.EntityView.Module.InstanceFor<ActiviteDataProvider>().ChargerActiviteParCode(DossierId, ExerciceId, CodeActiviteRules.DecouperCodeActivite(e.CurrentValue));
                if (CheckBusinessResult(result))
                {
                    //Cas réussite
                    //On charge les informations de ce code d'activité dans l'écran:

                    //Si le code existe, remplacer  les informations affichées par celle provenant de la bdd
                    if (result.Value != null)
                    {
                        //On remplace le contenu de l'écran par l'activité nouvellement chargée
                        var activiteDestination = new Activite();
                        // Copies the loaded activity into a fresh entity instead of binding the
                        // loaded instance directly.
                        ActiviteRules.Dupliquer(activiteDestination, result.Value, result.Value.Id, true, false, true, true);
                        //Save id inside destination activity
                        activiteDestination.Id = activiteView.Id;
                        activiteView.SetValues(activiteDestination, true);

                        //On restitue le bon Id
                        activiteView.Id = result.Value.Id;
                        // The edit is committed and the view refreshed only when the reloaded
                        // values validate.
                        if (activiteView.Validate())
                        {
                            activiteView.EndEdit();
                            activiteView.Refresh();
                        }
                    }
                    else
                    {
                        //On met à jour la liste des quantités en mode save (on vide tout et on reporte tout)
                        if (activiteView.CodeActivite != null)
                        {
                            // Unknown code: quantities are cleared and copied again from the new
                            // parent node, so they follow the activity's new place in the tree.
                            if (activiteView.ListeActiviteQuantite.Count > 0)
                                activiteView.ListeActiviteQuantite.Clear();

                            //Reporter les quantités des ancêtres
                            var noeudActiviteParent = ArbreActiviteRules.DonnerNoeudActiviteParent((IActivite)activiteView.UpdatingEntity, InstanceFor<ActiviteDataProvider>().DonnerArbreActivite(DossierId, ExerciceId, AxeId));
                            if (noeudActiviteParent != null)
                            {
                                var listeActiviteQuantite = ActiviteRules.ReporterQuantitesActivite(noeudActiviteParent, activiteView.Id, false, false);
                                activiteView.ListeActiviteQuantite.AddRangeEntity(listeActiviteQuantite);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Enregistrement en base.
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Collects every step's result; e.Success is false if any of them failed.
            var brBase = new BusinessResult();

            // br.Value carries the user's answer and is passed as the last argument of
            // EnregistrerListeActivite; it stays false when no question was asked.
            var br = VerifierReportN1();
            brBase.Merge(br);
            if (brBase.IsSuccess)
            {
                Wait.ShowWaitStatus();
                var activites = new List<Activite>()
                {
                    CurrentEntity,
                };
                // Sends a one-item list holding the edited entity.
                var brActivite = ServiceModel.ServiceProviderHelper<IActiviteService>.Instance.EnregistrerListeActivite(DossierId, ExerciceId, AxeId, activites, null, null, true, br.Value);
                brBase.Merge(brActivite);
                // The cache is dropped only after a successful save, so later loads include the
                // saved activity.
                if (brBase.IsSuccess)
                    InstanceFor<ActiviteDataProvider>().InvaliderCache();
            }
            e.Success = CheckBusinessResult(brBase);
        }

        /// <summary>
        /// Asks the question only when the edited exercice is the first open one but not the last,
        /// e.g. open exercices A then B while editing A; with a single open exercice or while
        /// editing B, nothing is asked.
        /// </summary>
        private BusinessResult<bool> VerifierReportN1()
        {
            var br = new BusinessResult<bool>();
            BusinessResult<Exercice> dernierExercicceOuvert = null;

            var premierExerciceOuvert = InstanceFor<ExerciceDataProvider>().ChargerPremierExerciceOuvert(DossierId);
            br.Merge(premierExerciceOuvert);
            if (br.IsSuccess)
            {
                dernierExercicceOuvert = InstanceFor<ExerciceDataProvider>().ChargerDernierExerciceOuvert(DossierId);
                br.Merge(dernierExercicceOuvert);
            }

            // A missing first or last open exercice also skips the question.
            if (br.IsSuccess && premierExerciceOuvert.Value != null && dernierExercicceOuvert.Value != null)
            {
                if (premierExerciceOuvert.Value.Id.Equals(ExerciceId))
                {
                    if (!dernierExercicceOuvert.Value.Id.Equals(ExerciceId))
                    {
                        var message = string.Empty;
                        var questionNonPositionnementN1 = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieParamActiviteForm.EnregistrerQuestionReportN1", message);
                        br.Value = DialogBox.ShowMessage(questionNonPositionnementN1, System.Windows.MessageBoxButton.YesNo) == System.Windows.MessageBoxResult.Yes;
                    }
                }
            }
            return br;

        }
        private void ActiviteViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<Activite, SaisieActivite.ActiviteView> e)
        {
            // Three checks run in order, each only if the previous ones succeeded: entity rules,
            // code uniqueness, then the etalon constraint.
            var activiteEditableObjectBr = ActiviteRules.ControlerActivite(e.EntityView.UpdatingEntity);
            e.BusinessResult.Merge(activiteEditableObjectBr);

            if (e.BusinessResult.IsSuccess)
            {
                //Si l'activité existe (création), l'ID devrait pointer sur la même entité que celui déjà en base. (Modification)
                VerifierUnicite(e.EntityView, CodeActiviteRules.AssemblerCodeActivite(e.EntityView.UpdatingEntity.CodeActivite), e.BusinessResult);
            }

            if (e.BusinessResult.IsSuccess)
            {
                // Unlike the CodeFusion changing handler, this check does not depend on the Pivot
                // role.
                e.BusinessResult.Merge(VerifierPossibiliteCreationEtalon(CodeActiviteRules.AssemblerCodeActivite(e.EntityView.UpdatingEntity.CodeActivite), e.EntityView.CodeActivite));
            }
        }

        /// <summary>
        /// Adds an error on CodeFusion when etalon activities exist and the rule refuses the code;
        /// an empty etalon list always succeeds.
        /// </summary>
        private BusinessResult VerifierPossibiliteCreationEtalon(string codeActivite, CodeActiviteView entite)
        {
            var br = new BusinessResult();

            var pereOrigine = InstanceFor<ActiviteDataProvider>().ChargerListeActiviteEtalon(DossierId);
            br.Merge(pereOrigine);

            if (br.IsSuccess && !pereOrigine.Value.IsNullOrEmpty())
            {
                if (!ActiviteRules.EstPossibleCreerActivite(codeActivite, pereOrigine.Value))
                {
                    br.AddError(() => entite.CodeFusion, BusinessErrorKindsCompta.Analytique.Parametrages.Activites.ImpossibleCreerSousActivite, AnalytiqueErrorsCodes.ImpossibleCreerSousActivite, codeActivite);
                }
            }

            return br;
        }

        private void VerifierUnicite(SaisieActivite.ActiviteView activiteView, string codeAVerifier, BusinessResult br)
        {
            // Compares the split code with the list loaded in InitialiserContexte, so activities
            // saved later on this screen are not part of it.
            var unicite = ActiviteRules.ControlerUniciteCodeActivite(CodeActiviteRules.DecouperCodeActivite(codeAVerifier), listeActiviteEcranAppelant);
            if (!unicite.IsSuccess)
            {
                foreach (var businessViolation in unicite.Violations)
                {
                    // Each violation is reported on the CodeFusion field of the view's code.
                    br.AddError(() => activiteView.CodeActivite.CodeFusion, businessViolation.ErrorKind, businessViolation.Message);
                }
            }
        }
        #endregion

    }
}

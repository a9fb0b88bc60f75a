/*
 * Drives the screen that configures work programmes and their versions for the current domain. It
 * loads the programme list, keeps one programme selected by identifier, and reloads the full
 * programme from the service whenever that identifier changes. Saving goes through one handler
 * that sends either the programme information alone or the current version with it, then refreshes
 * the data-provider cache. Commands create, duplicate and delete programmes and versions, move a
 * version between statuses after rule checks on its branches, export branches to CSV and edit a
 * display condition. Most commands first run the manager's default save and stop if it fails, so
 * pending edits are committed before any server call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamProgTravail;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Common.Fenetres;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques;
using Lanlavik.Data;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
/// <summary>
/// Saves one item at a time (ItemSaveMode). It receives a ContexteParamBrancheProgTrv through
/// InitialiserContexte and serves dictionary and variable lookups through the interface methods
/// near the end of the class.
/// </summary>
public class ParamProgTravailModule : UIItemModule<ProgTravailUI, ParamProgTravail.ProgTravailUIView>, IContexteInitialiseur<ContexteParamBrancheProgTrv>,
                                      IFournisseurFiltreEvolueCompta, IFournisseurDictionnaire
{
    /// <summary>
    /// Command properties are static descriptors registered once in the static constructor. Their
    /// handlers are static too and reach the module instance through e.EntityView.
    /// </summary>
    public static readonly ViewCommandProperty<ParamProgTravailModule> ModifierDictionnairesCommandProperty;
    public static readonly ViewCommandProperty<ParamProgTravailModule> CreerVersionCommandProperty;
    public static readonly ViewCommandProperty<ParamProgTravailModule> SupprimerVersionCommandProperty;
    public static readonly ViewCommandProperty<ParamProgTravailModule> DupliquerProgTravailCommandProperty;
    public static readonly ViewCommandProperty<ParamProgTravailModule> CreerProgTravailCommandProperty;
    public static readonly ViewCommandProperty<ParamProgTravailModule> OuvrirDetailBranchesCommandProperty;
    public static readonly ViewCommandProperty<ParamProgTravailModule> PasserVersionStatutEnCoursCommandProperty;
    public static readonly ViewCommandProperty<ParamProgTravailModule> PasserVersionStatutEnTestCommandProperty;
    public static readonly ViewCommandProperty<ParamProgTravailModule> PasserVersionStatutEnProductionCommandProperty;
    public static readonly ViewCommandProperty<ParamProgTravailModule> ActualiserCommandProperty;
    public static readonly ViewCommandProperty<ParamProgTravailModule> ControlerCommandProperty;
    public static readonly ViewCommandProperty<ParamProgTravailModule> ImprimerDansFichierCommandProperty;
    public static readonly ViewCommandProperty<ParamProgTravailModule> SupprimerProgTravailCommandProperty;
    public static readonly ViewCommandProperty<ParamProgTravailModule> ModifierConditionsAffichageCommandProperty;
    /// <summary>
    /// The selected programme identifier. Its Changing handler saves pending edits and can veto the
    /// change. Its Changed handler loads the chosen programme into CurrentEntity.
    /// </summary>
    public static readonly ViewValueProperty<ParamProgTravailModule, Guid> ProgTravailSelectionneIdProperty;
    /// <summary>
    /// Readable text of the current version's display condition. It lives on the module, not in the
    /// entity, so every handler that changes the version or its condition has to recompute it.
    /// </summary>
    public static readonly ViewValueProperty<ParamProgTravailModule, string> LibelleConditionAffichageProperty;

    #region Initialisation
    /// <summary>
    /// Each command is bound to its Execute handler and, for some, a CanExecute handler. The
    /// selected-identifier events and the replacement-programme event are hooked here at type
    /// level, so they fire for every module instance.
    /// </summary>
    static ParamProgTravailModule()
    {
        ModifierDictionnairesCommandProperty = new ViewCommandProperty<ParamProgTravailModule>("ModifierDictionnairesCommand", ModifierDictionnairesCommandProperty_Execute);
        CreerVersionCommandProperty = new ViewCommandProperty<ParamProgTravailModule>("CreerVersionCommand", CreerVersionCommandProperty_Execute, CreerVersionCommandProperty_CanExecute);
        SupprimerVersionCommandProperty = new ViewCommandProperty<ParamProgTravailModule>("SupprimerVersionCommand", SupprimerVersionCommandProperty_Execute);
        DupliquerProgTravailCommandProperty = new ViewCommandProperty<ParamProgTravailModule>("DupliquerProgTravailCommand", DupliquerProgTravailCommandProperty_Execute, DupliquerProgTravailCommandProperty_CanExecute);
        CreerProgTravailCommandProperty = new ViewCommandProperty<ParamProgTravailModule>("CreerProgTravailCommand", CreerProgTravailCommandProperty_Execute);
        OuvrirDetailBranchesCommandProperty = new ViewCommandProperty<ParamProgTravailModule>("OuvrirDetailBranchesCommand", OuvrirDetailBranchesCommandProperty_Execute);
        PasserVersionStatutEnCoursCommandProperty = new ViewCommandProperty<ParamProgTravailModule>("PasserVersionStatutEnCoursCommand", PasserVersionStatutEnCoursCommandProperty_Execute, PasserVersionStatutEnCoursCommandProperty_CanExecute);
        PasserVersionStatutEnTestCommandProperty = new ViewCommandProperty<ParamProgTravailModule>("PasserVersionStatutEnTestCommand", PasserVersionStatutEnTestCommandProperty_Execute, PasserVersionStatutEnTestCommandProperty_CanExecute);
        PasserVersionStatutEnProductionCommandProperty = new ViewCommandProperty<ParamProgTravailModule>("PasserVersionStatutEnProductionCommand", PasserVersionStatutEnProductionCommandProperty_Execute, PasserVersionStatutEnProductionCommandProperty_CanExecute);
        ActualiserCommandProperty = new ViewCommandProperty<ParamProgTravailModule>("ActualiserCommand", ActualiserCommandProperty_Execute);
        ControlerCommandProperty = new ViewCommandProperty<ParamProgTravailModule>("ControlerCommand", ControlerCommandProperty_Execute, ControlerCommandProperty_CanExecute);
        ImprimerDansFichierCommandProperty = new ViewCommandProperty<ParamProgTravailModule>("ImprimerDansFichierCommand", ImprimerDansFichierCommandProperty_Execute);
        SupprimerProgTravailCommandProperty = new ViewCommandProperty<ParamProgTravailModule>("SupprimerProgTravailCommand", SupprimerProgTravailCommandProperty_Execute);
        ModifierConditionsAffichageCommandProperty = new ViewCommandProperty<ParamProgTravailModule>("ModifierConditionsAffichageCommand", ModifierConditionsAffichageCommandProperty_Execute);
        ProgTravailSelectionneIdProperty = new ViewValueProperty<ParamProgTravailModule, Guid>("ProgTravailSelectionneId");
        LibelleConditionAffichageProperty = new ViewValueProperty<ParamProgTravailModule, string>("LibelleConditionAffichage");
        ProgTravailSelectionneIdProperty.Changed += ProgTravailSelectionneIdProperty_Changed;
        ProgTravailSelectionneIdProperty.Changing += ProgTravailSelectionneIdProperty_Changing;

        // Changes to the replacement programme chosen on a version's properties resolve that
        // programme's domain-level identifier through ProgRemplacementIdProperty_Changed.
        var property = ParamProgTravail.ProprietesVersionProgTravailView.ProgRemplacementIdProperty;
        property.Changed += ProgRemplacementIdProperty_Changed;
    }

    /// <summary>
    /// Instance handlers hook into the save and preview-command pipeline of the manager, into the
    /// programme lookups and into the version list. The header-sheet lookup and the footer-sheet
    /// lookup share one initializer, so both apply the same filter.
    /// </summary>
    public ParamProgTravailModule() : base(UIListModuleOptions.ItemSaveMode)
    {
        Manager.SaveExecuted += Manager_SaveExecuted;
        Manager.PreviewCommandExecuted += Manager_PreviewCommandExecuted;
        Listes.ProgrammeTravailLookupModule.LookupEvents[ProgTravailSelectionneIdProperty].Initialize += ProgTravailModule_Initialize;
        Listes.ProgrammeTravailLookupModule.LookupEvents[ParamProgTravail.ProprietesVersionProgTravailView.ProgRemplacementIdProperty].Initialize += ProgTravailModule_Initialize_ProgrammeRemplacement;
        ParamProgTravail.ProgTravailDomaineView.ListeVersionProperty.PreviewCurrentItemChange += ListeVersionProperty_PreviewCurrentItemChange;
        ParamProgTravail.ProgTravailDomaineView.ListeVersionProperty.CurrentItemChange += ListeVersionProperty_CurrentItemChange;
        Listes.FeuilleTravailLookupModule.LookupEvents[ParamProgTravail.ProprietesVersionProgTravailView.FeuilleEnTeteSelectionneeIdProperty].Initialize += ParamProgTravailModule_Initialize;
        Listes.FeuilleTravailLookupModule.LookupEvents[ParamProgTravail.ProprietesVersionProgTravailView.FeuillePiedPageSelectionneeIdProperty].Initialize += ParamProgTravailModule_Initialize;
    }
    #endregion

    #region Initialise
    /// <summary>
    /// Loads the work-sheet list for the user's perimeter, then the domain's programme list. It
    /// selects the first programme, which through ProgTravailSelectionneIdProperty_Changed loads it
    /// in full. When nothing got loaded, an empty placeholder entity with an empty Programme is
    /// created, so bindings that dereference CurrentEntity.Programme still find an object. The
    /// programme-list result is checked last, after the placeholder exists.
    /// </summary>
    public override void OnInitialized()
    {
        base.OnInitialized();
        this.CheckBusinessResult(this.InstanceFor<ParamFeuilTrvDataProvider>(ParamFeuilTrvDataProvider.Description).ChargerListeFeuilleTravail(UtilisateurPerimetreId));
        Data.BusinessResult<List<ProgTravailDomaine>> brProgd = this.InstanceFor<ParamProgTravailDataProvider>(ParamProgTravailDataProvider.Description).ChargerListeProgTravail(ClientContext.Current.DomainId);
        // An empty or failed list leaves the selection at its default, and the placeholder below
        // is then used.
        if (brProgd.IsSuccess && brProgd.Value != null && !EnumerableHelper.IsEmpty(brProgd.Value))
        {
            this.ProgTravailSelectionneId = brProgd.Value.First().ProgTravailId;
        }
        if (this.CurrentEntity == null)
        {
            this.CurrentEntity = new ProgTravailUI { Key = Guid.NewGuid() };
            this.CurrentEntity.Programme = new ProgTravailDomaine();
        }
        this.CheckBusinessResult(brProgd);
    }  
    #endregion

    #region EvenementsLookup
    /// <summary>
    /// Limits both sheet lookups to sheets of type FeuillePageBilan inside the user's perimeter.
    /// </summary>
    private void ParamProgTravailModule_Initialize(object sender, InitializeLookupModuleEventArgs<FeuilleTravailLookupParam> e)
    {
        e.Params.FiltrerParType = true;
        e.Params.TypeFeuilleTravail = TypeFeuilTrv.FeuillePageBilan;
        e.Params.PerimetreId = UtilisateurPerimetreId;
    }
    #endregion

    #region Evenements
    /// <summary>
    /// Recomputes the condition label when another version becomes current. Each missing level
    /// gives an empty label: no characteristics, no display condition, or a condition without an
    /// assistant part. The handler reads the module's current version, not the event arguments.
    /// </summary>
    private void ListeVersionProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<ParamProgTravail.VersionProgTravailView> e)
    {
        if (this.CurrentItem.Programme.ListeVersion.CurrentItem.Caracteristiques is not null)
        {
            if (this.CurrentItem.Programme.ListeVersion.CurrentItem.Caracteristiques.ConditionAffichageCaracteristiques is not null)
            {
                // A null PossedeAssistant flag counts as false, as in
                // ProgTravailSelectionneIdProperty_Changed, which uses GetValueOrDefault too.
                if (this.CurrentItem.Programme.ListeVersion.CurrentItem.Caracteristiques.ConditionAffichageCaracteristiques.PossedeAssistant.GetValueOrDefault())
                {
                    // The assistant condition is serialised from the underlying entity and then
                    // turned into readable text. The label is only replaced when that succeeds, so
                    // a failure keeps the previous text.
                    var br = FiltreEvolueComptaUIRules.ObtientLibelleClairCondition(this, FiltreEvolueComptaRules.SerialiserFiltreEvolue(this.CurrentItem.Programme.ListeVersion.CurrentItem.Entity.Caracteristiques.ConditionAffichageCaracteristiques.AssistantCondition), this);
                    if (this.CheckBusinessResult(br))
                        LibelleConditionAffichage = br.Value;
                }
                else
                {
                    LibelleConditionAffichage = string.Empty;
                }
            }
            else
            {
                LibelleConditionAffichage = string.Empty;
            }
        }
        else
        {
            LibelleConditionAffichage = string.Empty;
        }
    }

    /// <summary>
    /// Saves before the current version changes. The save handler only sends the version that is
    /// current at save time (DonnerProgrammeAvecVersionCourante), so edits to the version being
    /// left would otherwise not be part of the save.
    /// </summary>
    private void ListeVersionProperty_PreviewCurrentItemChange(object sender, PreviewCurrentItemChangeEventArgs<ParamProgTravail.VersionProgTravailView> e)
    {
        Manager.SaveExecutedDefault(this);
    }

    /// <summary>
    /// Takes over the manager's Cancel command. The user must confirm the warning before the
    /// default cancel runs. The label is then rebuilt from the restored condition; unlike the
    /// version-change handler, this happens whether or not the condition has an assistant part.
    /// CanExecute is set to false in both the Yes and the No case, so the manager's own cancel
    /// never runs after this handler.
    /// </summary>
    private void Manager_PreviewCommandExecuted(object sender, PreviewCommandEventArgs e)
    {
        if (e.Command.Equals(UIModuleManager.CancelCommand))
        {
            if (DialogBox.ShowCancelingWarning() == MessageBoxResult.Yes)
            {
                Manager.CancelExecutedDefault(this);
                if (CurrentItem.Programme.ListeVersion is not null 
                    && CurrentItem.Programme.ListeVersion.CurrentItem is not null 
                    && CurrentItem.Programme.ListeVersion.CurrentItem.Caracteristiques is not null
                    && CurrentItem.Programme.ListeVersion.CurrentItem.Caracteristiques.ConditionAffichageCaracteristiques is not null)
                {
                    var br = FiltreEvolueComptaUIRules.ObtientLibelleClairCondition(this, FiltreEvolueComptaRules.SerialiserFiltreEvolue(this.CurrentItem.Programme.ListeVersion.CurrentItem.Entity.Caracteristiques.ConditionAffichageCaracteristiques.AssistantCondition), this);
                    if (this.CheckBusinessResult(br))
                        LibelleConditionAffichage = br.Value;
                }

            }
            e.CanExecute = false;
        }
    }

    /// <summary>
    /// Keeps ProgTravailRemplacementDomaineId in step with the chosen replacement programme. With
    /// an identifier set, it resolves the current domain's perimeter and loads the programme at
    /// content level Aucun, which is enough to read its domain identifier. Clearing the identifier
    /// stores 0. A failed or empty lookup leaves the previous value unchanged.
    /// </summary>
    private static void ProgRemplacementIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ProprietesVersionProgTravail, ParamProgTravail.ProprietesVersionProgTravailView, Guid?> e)
    {
        if (e.CurrentValue != null)
        {
            Data.BusinessResult<Perimetre> brPerimetre = e.EntityView.Module.InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription).DonnerPerimetreParDomaineId(ClientContext.Current.DomainId);
            if (e.EntityView.CheckBusinessResult(brPerimetre))
            {
                if (brPerimetre.Value != null)
                {
                    Wait.ShowWaitStatus();
                    Data.BusinessResult<ProgTravailDomaine> brProg = ServiceProviderHelper<IParamProgTravailService>.Instance.ChargerProgTravail((Guid)e.CurrentValue, brPerimetre.Value.Id, ClientContext.Current.DomainId, NiveauContenuProgTravail.Aucun);
                    if (e.EntityView.CheckBusinessResult(brProg))
                    {
                        if (brProg.Value != null)
                        {
                            e.EntityView.ProgTravailRemplacementDomaineId = brProg.Value.ProgTravailDomaineId;
                        }
                    }
                }
            }
        }
        else
        {
            e.EntityView.ProgTravailRemplacementDomaineId = 0;
        }
    }

    /// <summary>
    /// Before another programme is selected, pending edits of the loaded one are saved. If the save
    /// fails, the new value is refused and the user stays on the unsaved programme. The save is
    /// skipped when no entity exists yet, as on the first selection made in OnInitialized.
    /// </summary>
    private static void ProgTravailSelectionneIdProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ItemOfEntity<ProgTravailUI>, ParamProgTravailModule, Guid> e)
    {
        if (e.EntityView.CurrentEntity != null)
        {
            if (!e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
            {
                e.CancelValue = true;
            }
        }
    }

    /// <summary>
    /// Loads only when the new identifier differs from the programme already held.
    /// MettreAJourEtSelectionnerProgTrv sets CurrentEntity before the identifier, so the ids match
    /// there and no second load happens.
    /// </summary>
    private static void ProgTravailSelectionneIdProperty_Changed(object sender, 
                                                                 UpdatablePropertyChangedEventArgs<ItemOfEntity<ProgTravailUI>, ParamProgTravailModule, Guid> e)
    {
        if (e.EntityView.CurrentEntity == null || !e.EntityView.CurrentEntity.Programme.ProgTravailId.IsEqual(e.CurrentValue))
        {
            Wait.EnableWaitStatus();
            try
            {
                // The load includes the cycle and sheet lists, the content level used whenever a
                // programme is shown in full.
                var br = ServiceProviderHelper<IParamProgTravailService>.Instance.ChargerProgTravail(e.CurrentValue, e.EntityView.UtilisateurPerimetreId, 
                                                                                                      ClientContext.Current.DomainId, NiveauContenuProgTravail.InfosAvecListeCyclesEtFeuilles);
                if (br.IsSuccess && br.Value != null)
                {
                    // A fresh Key replaces the item. The label is cleared first and only refilled
                    // when the new current version has an assistant condition, so no text from the
                    // previous programme remains.
                    e.EntityView.CurrentEntity = new ProgTravailUI { Key = Guid.NewGuid(), Programme = br.Value };
                    e.EntityView.LibelleConditionAffichage = string.Empty;
                    if (e.EntityView.CurrentItem.Programme.ListeVersion is not null 
                        && e.EntityView.CurrentItem.Programme.ListeVersion.CurrentItem is not null)
                    {
                        if (e.EntityView.CurrentItem.Programme.ListeVersion.CurrentItem.Caracteristiques is not null 
                            && e.EntityView.CurrentItem.Programme.ListeVersion.CurrentItem.Caracteristiques.ConditionAffichageCaracteristiques is not null)
                        {
                            if (e.EntityView.CurrentItem.Programme.ListeVersion.CurrentItem.Caracteristiques.ConditionAffichageCaracteristiques.PossedeAssistant.GetValueOrDefault() == true)
                            {
                                var br2 = FiltreEvolueComptaUIRules
                                   .ObtientLibelleClairCondition(e.EntityView,
                                            FiltreEvolueComptaRules.SerialiserFiltreEvolue(e.EntityView.CurrentItem.Programme.ListeVersion.CurrentItem.Entity.Caracteristiques.ConditionAffichageCaracteristiques.AssistantCondition), e.EntityView);
                                if (e.EntityView.CheckBusinessResult(br2))
                                    e.EntityView.LibelleConditionAffichage = br2.Value;
                            }
                        }
                    }
                }
                else
                {
                    // On failure the selection goes back to the previous identifier and the
                    // provider's programme cache is emptied. Setting the property runs Changing
                    // and Changed again; when OldValue equals the programme still loaded, Changed
                    // skips the reload.
                    e.EntityView.ProgTravailSelectionneId = e.OldValue;
                    e.EntityView.InstanceFor<ParamProgTravailDataProvider>(ParamProgTravailDataProvider.Description).ViderCacheProgrammes();
                }

                // Reported after the selection is restored, so the error appears with the screen
                // back on the previous programme.
                e.EntityView.CheckBusinessResult(br);
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }
    }

    /// <summary>
    /// The success flag handed back to the manager is what SaveExecutedDefault reports to callers.
    /// The Changing handler and the commands decide from it whether to go on.
    /// </summary>
    private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
    {
        var br = EnregistrerProgTravail();
        e.Success = br.IsSuccess;
        this.CheckBusinessResult(br);
    }
    #endregion

    #region SERVICES

    /// <summary>
    /// Builds a shallow copy of the programme that carries only its header fields and at most one
    /// version. That version is the current one, taken from UpdatingEntity, and only when it is
    /// modified or still being edited. An empty version list tells EnregistrerProgTravail to save
    /// the information only. The versions of the argument itself are never read.
    /// </summary>
    private ProgTravailDomaine DonnerProgrammeAvecVersionCourante(ProgTravailDomaine progTravailDomaine)
    {
        var prog = new ProgTravailDomaine
                   {
                           ActivationDomaineId = progTravailDomaine.ActivationDomaineId,
                           EstActifSurDomaine = progTravailDomaine.EstActifSurDomaine,
                           Infos = progTravailDomaine.Infos,
                           ProgTravailDomaineId = progTravailDomaine.ProgTravailDomaineId,
                           ProgTravailId = progTravailDomaine.ProgTravailId
                   };
        prog.ListeVersion = new List<VersionProgTravail>();
        var uVersion = this.CurrentItem.Programme.ListeVersion.CurrentItem;

        if (uVersion.IsModified || uVersion.IsModifying)
        {
            prog.ListeVersion.Add(uVersion.UpdatingEntity);
        }

        return prog;
    }

    /// <summary>
    /// Returns an empty successful result, without calling the service, when the programme has no
    /// Infos. Example: with the current version unchanged, the copy has 0 versions and is saved at
    /// level Infos. With the version edited, the copy has 1 version, is saved at level
    /// ToutVersionDateModif, and the returned date is written back. The provider cache is refreshed
    /// only after a successful save.
    /// </summary>
    public Data.BusinessResult EnregistrerProgTravail()
    {
        var br = new Data.BusinessResult();

        Wait.EnableWaitStatus();
        try
        {
            if (this.CurrentItem.UpdatingEntity.Programme.Infos != null)
            {
                ProgTravailDomaine progTravailDomaine = DonnerProgrammeAvecVersionCourante(this.CurrentItem.UpdatingEntity.Programme);
                br = new Data.BusinessResult();
                if (progTravailDomaine.ListeVersion.Count == 0)
                {
                    br.Merge(ServiceProviderHelper<IParamProgTravailService>.Instance.EnregistrerProgTravail(progTravailDomaine, NiveauContenuProgTravail.Infos));
                }
                else
                {

                    Data.BusinessResult<DateTime> brDateSauvegarde = ServiceProviderHelper<IParamProgTravailService>.Instance.EnregistrerProgTravail(progTravailDomaine, NiveauContenuProgTravail.ToutVersionDateModif);
                    br.Merge(brDateSauvegarde);
                    if (brDateSauvegarde.IsSuccess)
                    {
                        // Written without opening an edit, so the version is not marked modified
                        // again. The status commands later pass this DateModification to
                        // EnregistrerListeBranche.
                        this.CurrentItem.Programme.ListeVersion.CurrentItem.SetValueWithoutEdit(VersionProgTravailView.DateModificationProperty, brDateSauvegarde.Value);
                    }
                }
                if (br.IsSuccess)
                    br.Merge(this.InstanceFor<ParamProgTravailDataProvider>(ParamProgTravailDataProvider.Description).MajProgTravailDansCache(UtilisateurDomaineId));
            }
        }
        finally
        {
            Wait.DisableWaitStatus();
        }

        return br;
    }
    #endregion

    #region Lookup
    /// <summary>
    /// Used by the lookup that selects the programme shown on screen; it reads from the cache. The
    /// replacement-programme lookup below passes the same values but with EstEnCache false.
    /// </summary>
    private void ProgTravailModule_Initialize(object sender, InitializeLookupModuleEventArgs<ProgTravailFilter> e)
    {
        e.Params.EstEnCache = true;
        e.Params.DomaineUtilisateurId = UtilisateurDomaineId;
        e.Params.ProgTravailId = this.CurrentEntity.Programme.ProgTravailId;
    }

    private void ProgTravailModule_Initialize_ProgrammeRemplacement(object sender, InitializeLookupModuleEventArgs<ProgTravailFilter> e)
    {
        e.Params.EstEnCache = false;
        e.Params.DomaineUtilisateurId = UtilisateurDomaineId;
        e.Params.ProgTravailId = this.CurrentEntity.Programme.ProgTravailId;
    }

    #endregion

    #region Proprietes

    /// <summary>
    /// Update only when the programme's perimeter equals the user's perimeter. ReadOnly when Infos
    /// is missing, when its perimeter is empty, or when it belongs to another perimeter.
    /// </summary>
    public RightType DroitLIdentification => this.CurrentItem.Programme.Infos is not null && !this.CurrentItem.Programme.Infos.PerimetreId.IsNullOrEmpty() 
                                             ? (UtilisateurPerimetreId.IsEqual(this.CurrentItem.Programme.Infos.PerimetreId))
                                                   ? RightType.Update
                                                   : RightType.ReadOnly
                                             : RightType.ReadOnly;

    /// <summary>
    /// Re-evaluated when the current version's status changes. The right comes from the status, the
    /// user's, programme's and version's perimeters, and the characteristics' origin.
    /// </summary>
    [DependOn("CurrentItem.Programme.ListeVersion.CurrentItem.Statut")]
    public RightType DroitModificationCaracteristiques
    {
        get {
            var version = this.CurrentItem.Programme.ListeVersion.CurrentItem.Entity;
            return ProgTravailRules.DroitCaracteristiquesVersion(version.Statut, this.UtilisateurPerimetreId, this.CurrentEntity.Programme.Infos.PerimetreId, version.PerimetreId, version.Caracteristiques.Origine);
        }
    }

    /// <summary>
    /// Queried from the perimeter provider for the current domain on every read. Commands that read
    /// it several times query it each time. A failed or empty lookup is reported through
    /// CheckBusinessResult and then throws InvalidOperationException.
    /// </summary>
    public Guid UtilisateurPerimetreId
    {
        get {
            var br = this.InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription).DonnerPerimetreParDomaineId(ClientContext.Current.DomainId);
            CheckBusinessResult(br);
            if (br.IsSuccess && br.Value != null) return br.Value.Id;
            else throw new InvalidOperationException();
        }
    }
    /// <summary>
    /// Static so the static command and event handlers can use it without a module instance.
    /// </summary>
    public static int UtilisateurDomaineId => ClientContext.Current.DomainId;

    /// <summary>
    /// Loads, for the company of the entry context, the account interval with the fixed code
    /// IntervalleRules.CodeInterv_1_CptesDebutEtFinCptaGene. Errors are reported before the value
    /// is returned.
    /// </summary>
    public IntervalleCompte IntervalleCompta1
    {
        get
        {
            var br = ServiceProviderHelper<IIntervalleService>.Instance.ChargerIntervalleCompteParCode(UIContextBase<EntreeComptaUIContext>.GetContext(this).IdEntreprise,
           IntervalleRules.CodeInterv_1_CptesDebutEtFinCptaGene);
            CheckBusinessResult(br);
            return br.Value;
        }
    }

    #endregion

    /// <summary>
    /// Cette commande permet de modifier les dictionnaires utilisés.
    /// </summary>
    public ViewCommand ModifierDictionnairesCommand => GetValue(ModifierDictionnairesCommandProperty);

    /// <summary>
    /// Opens the dictionary dialog on the current list with the module's characteristics right. The
    /// returned list is sorted before the order-sensitive SequenceEqual comparison. Example: stored
    /// [A, B] and dialog result [B, A] sort to [A, B], compare equal, and nothing is edited.
    /// </summary>
    private static void ModifierDictionnairesCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ParamProgTravailModule> e)
    {
        List<string> anciensDictionnaires = e.EntityView.CurrentItem.Programme.ListeVersion.CurrentItem.Entity.Caracteristiques.DictionnairesACalculer;
        List<string> nouveauxDictionnaires;

        if (UIFormProxy<DictionnairesACalculerFormProxy>.Instance.OuvrirDictionnairesACalculer(anciensDictionnaires,
                                                                                               out nouveauxDictionnaires, e.EntityView.DroitModificationCaracteristiques, false) == DialogResult.OK)
        {
            nouveauxDictionnaires.Sort();
            if (!anciensDictionnaires.SequenceEqual(nouveauxDictionnaires))
            {
                e.EntityView.CurrentItem.Programme.ListeVersion.CurrentItem.Caracteristiques.DictionnairesACalculer.Clear();
                e.EntityView.CurrentItem.Programme.ListeVersion.CurrentItem.Caracteristiques.BeginEdit();
                e.EntityView.CurrentItem.Programme.ListeVersion.CurrentItem.Caracteristiques.DictionnairesACalculer.AddRange(nouveauxDictionnaires);
            }
        }
    }


    /// <summary>
    /// Commande de création d'une version anticipée d'un programme du travail
    /// </summary>
    [DependOn("ProgTravailSelectionneId")]
    public ViewCommand CreerVersionCommand => GetValue(CreerVersionCommandProperty);


    /// <summary>
    /// Enabled once a saved programme (non-empty identifier) with a version list is loaded;
    /// re-evaluated on selection change.
    /// </summary>
    private static void CreerVersionCommandProperty_CanExecute(object                                                                                          sender,
                                                               ViewCommandCanExecuteEventArgs<ParamProgTravailModule> e)
    {
        e.CanExecute = e.EntityView.CurrentItem.Programme != null && !e.EntityView.CurrentItem.Programme.ProgTravailId.IsNullOrEmpty() &&
                        e.EntityView.CurrentItem.Programme.ListeVersion != null;
    }

    /// <summary>
    /// Only the perimeter that owns the programme may create versions; others get a warning.
    /// Pending edits are saved first. The copy dialog receives the domain and perimeter identifiers
    /// of the programme and of the current source version, and returns the new version's
    /// identifier.
    /// </summary>
    private static void CreerVersionCommandProperty_Execute(object                                                                                             sender, 
                                                                 ViewCommandExecutedEventArgs<ParamProgTravailModule> e)
    {
        if (e.EntityView.CurrentItem.Programme.Infos.PerimetreId.IsEqual(e.EntityView.UtilisateurPerimetreId))
        {
            Guid         versionId;
            Data.BusinessResult br = new Data.BusinessResult();
            if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
            {
                var cdonnees = new ContexteCopieVersionProgTravailUI
                               {
                                       Key = Guid.NewGuid(),
                                       DomaineIdProgTravail = e.EntityView.CurrentItem.Programme.ProgTravailDomaineId.Value,
                                       DomaineIdVersionSrce = e.EntityView.CurrentItem.Programme.ListeVersion.CurrentItem.DomaineId.Value,
                                       ProgTravailId = e.EntityView.CurrentItem.Programme.ProgTravailId,
                                       PerimetreIdProgTravail = e.EntityView.CurrentItem.Programme.Infos.PerimetreId,
                                       VersionSrceId = e.EntityView.CurrentItem.Programme.ListeVersion.CurrentItem.Id
                               };
                if (UIFormProxy<CopieVersionProgTravailFormProxy>.Instance.OuvrirCopieVersion(cdonnees, out versionId) == DialogResult.OK)
                {
                    Wait.EnableWaitStatus();
                    try
                    {
                        // The new version is reloaded from the service, not built locally, and
                        // then added to the provider cache.
                        var brVersion = ServiceProviderHelper<IParamProgTravailService>.Instance.ChargerVersion(versionId, ClientContext.Current.DomainId);
                        br.Merge(brVersion);
                        if (br.IsSuccess && brVersion.Value != null)
                        {
                            e.EntityView.InstanceFor<ParamProgTravailDataProvider>(ParamProgTravailDataProvider.Description).AjouterNouvelleVersionDansCache(brVersion.Value);
                            // The new version goes first in a list made from the entity's existing
                            // versions. The list is set without edit so the programme is not
                            // marked modified, and the new version becomes current.
                            var lst = new List<VersionProgTravail> { brVersion.Value };
                            lst.AddRange(e.EntityView.CurrentEntity.Programme.ListeVersion);
                            e.EntityView.CurrentItem.Programme.SetValueWithoutEdit(ProgTravailDomaineView.ListeVersionProperty, lst);
                            e.EntityView.CurrentItem.Programme.ListeVersion.MoveCurrentToFirst();
                            // The status commands depend on the current version's status, which
                            // changed with the move above, so their CanExecute is re-evaluated.
                            e.EntityView.PasserVersionStatutEnCoursCommand.Refresh();
                            e.EntityView.PasserVersionStatutEnTestCommand.Refresh();
                            e.EntityView.PasserVersionStatutEnProductionCommand.Refresh();
                        }
                    }
                    finally
                    {
                        Wait.DisableWaitStatus();
                    }
                }
            }

            // br stays an empty success when the save fails or the dialog is cancelled, so nothing
            // is reported in those cases.
            e.EntityView.CheckBusinessResult(br);
        }
        else
        {
            DialogBox.Warning("ComptaGenerale.Administrations.Revisions.Erreurs.ErreurCreationVersionImpossible");
        }
    }

    /// <summary>
    /// Commande de suppression d'une version du programme du travail
    /// </summary>
    public ViewCommand SupprimerVersionCommand => GetValue(SupprimerVersionCommandProperty);


    /// <summary>
    /// Three cases, checked in order: no Update right on the version's perimeter gives a
    /// "forbidden" error; a list with exactly 1 version gives an "impossible" error, so a programme
    /// keeps at least one version; otherwise the user confirms with the version's number and status
    /// label. Both errors are attached to the current version view.
    /// </summary>
    private static void SupprimerVersionCommandProperty_Execute(object                                                                                      sender, 
                                                                    ViewCommandExecutedEventArgs<ParamProgTravailModule> e)
    {
        if (e.EntityView.CurrentItem.Programme != null && e.EntityView.CurrentItem.Programme.ListeVersion != null)
        {
            var br = new Data.BusinessResult();
            VersionProgTravail version = e.EntityView.CurrentItem.Programme.ListeVersion.CurrentItem.Entity;
            var isVersionSupprimee = false;
            if (ProgTravailRules.DroitSuppressionVersion(e.EntityView.CurrentItem.Programme.ListeVersion.CurrentItem.PerimetreId, e.EntityView.UtilisateurPerimetreId) != RightType.Update)
            {
                br.AddError<VersionProgTravailView>(() => e.EntityView.CurrentItem.Programme.ListeVersion.CurrentItem,
                                                    BusinessErrorKindsCompta.Revisions.ErreurProgTravailVersionSuppressionInterdite,
                                                    BusinessErrorResCompta.Revisions.SuppressionVersionInterdite);
            }
            else if (e.EntityView.CurrentItem.Programme.ListeVersion.Count == 1)
            {
                br.AddError<VersionProgTravailView>(() => e.EntityView.CurrentItem.Programme.ListeVersion.CurrentItem,
                                                    BusinessErrorKindsCompta.Revisions.ErreurProgTravailVersionSuppressionImpossible,
                                                    BusinessErrorResCompta.Revisions.SuppressionVersionImpossible);
            }
            else
            {
                if (DialogBox.Confirm("ComptaGenerale.Administrations.Revisions.ParamProgTravailForm.MessageSupprimerVersion",
                                      version.Numero,
                                      EnumHelper.GetResourceString(version.Statut)) == MessageBoxResult.OK)
                {
                    Wait.EnableWaitStatus();
                    try
                    {
                        br.Merge(ServiceProviderHelper<IParamProgTravailService>.Instance.SupprimerVersion(version.Id, version.DomaineId));
                    }
                    finally
                    {
                        Wait.DisableWaitStatus();
                    }
                    // Set once the user confirmed. The check below combines it with the service
                    // result, so a failed deletion leaves the list as it was.
                    isVersionSupprimee = true;
                }
            }
            if (e.EntityView.CheckBusinessResult(br) && isVersionSupprimee)
            {
                // suppression dans la liste des versions
                ProgTravailDomaine progTravailDomaine = e.EntityView.CurrentItem.Programme.Entity;
                // The version is removed by id from the entity's own list. The item is then
                // rebuilt from that entity through MettreAJourEtSelectionnerProgTrv, and the
                // status commands are refreshed for the new current version.
                progTravailDomaine.ListeVersion.RemoveWhere(v => v.Id.Equals(version.Id));
                MettreAJourEtSelectionnerProgTrv(e, br, progTravailDomaine);
                e.EntityView.PasserVersionStatutEnCoursCommand.Refresh();
                e.EntityView.PasserVersionStatutEnTestCommand.Refresh();
                e.EntityView.PasserVersionStatutEnProductionCommand.Refresh();
            }
        }
    }


    /// <summary>
    /// Commande de duplication d'un programme du travail
    /// </summary>
    [DependOn("ProgTravailSelectionneId")]
    public ViewCommand DupliquerProgTravailCommand => GetValue(DupliquerProgTravailCommandProperty);


    /// <summary>
    /// Enabled whenever a programme with a version list is loaded.
    /// </summary>
    private static void DupliquerProgTravailCommandProperty_CanExecute(object                                                                             sender,
                                                                       ViewCommandCanExecuteEventArgs<ParamProgTravailModule> e)
    {
        e.CanExecute = e.EntityView.CurrentItem.Programme != null && e.EntityView.CurrentItem.Programme.ListeVersion != null;
    }

    /// <summary>
    /// Saves first, then lets the dialog create the copy and return its identifier. The copy is
    /// loaded in full and selected only when the load succeeded and returned a non-empty
    /// identifier. Load errors are reported at the end.
    /// </summary>
    private static void DupliquerProgTravailCommandProperty_Execute(object                                                                                 sender, 
                                                                        ViewCommandExecutedEventArgs<ParamProgTravailModule> e)
    {
        Guid          progTrvDuplique;
        var br = new Data.BusinessResult();
        if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
        {
            if (UIFormProxy<DuplicationProgTravailFormProxy>.Instance.OuvrirDuplicationProgTravail(out progTrvDuplique) == DialogResult.OK)
            {
                Wait.EnableWaitStatus();
                try
                {
                    // charger tout le programme
                    var br2 = ServiceProviderHelper<IParamProgTravailService>.Instance.ChargerProgTravail(progTrvDuplique, e.EntityView.UtilisateurPerimetreId, ClientContext.Current.DomainId, NiveauContenuProgTravail.InfosAvecListeCyclesEtFeuilles);
                    br.Merge(br2);
                    if (br.IsSuccess && !br2.Value.ProgTravailId.IsNullOrEmpty())
                    {
                        MettreAJourEtSelectionnerProgTrv(e, br, br2.Value);
                    }
                }
                finally
                {
                    Wait.DisableWaitStatus();
                }
            }
        }

        e.EntityView.CheckBusinessResult(br);
    }

    /// <summary>
    /// Order matters: the cache is refreshed, then CurrentEntity receives the already-loaded
    /// programme, then the identifier is set. Because the identifiers now match, the Changed
    /// handler does not load the programme a second time. A cache error is merged into br but does
    /// not stop the selection.
    /// </summary>
    private static void MettreAJourEtSelectionnerProgTrv(ViewCommandExecutedEventArgs<ParamProgTravailModule> e, Data.BusinessResult br, ProgTravailDomaine progComplet)
    {
        br.Merge(e.EntityView.InstanceFor<ParamProgTravailDataProvider>(ParamProgTravailDataProvider.Description).MajProgTravailDansCache(UtilisateurDomaineId));
        e.EntityView.CurrentEntity = new ProgTravailUI { Key = Guid.NewGuid(), Programme = progComplet };
        e.EntityView.ProgTravailSelectionneId = progComplet.ProgTravailId;
    }


    /// <summary>
    /// Commande de création d'un nouveau programme du travail
    /// </summary>
    public ViewCommand CreerProgTravailCommand => GetValue(CreerProgTravailCommandProperty);

    /// <summary>
    /// Same flow as duplication, without the empty-identifier check on the created programme.
    /// UtilisateurDomaineId has the same value as ClientContext.Current.DomainId used elsewhere.
    /// </summary>
    private static void CreerProgTravailCommandProperty_Execute(object                                                                                 sender, 
                                                                    ViewCommandExecutedEventArgs<ParamProgTravailModule> e)
    {
        Guid progTrvCree;
        var br = new Data.BusinessResult();

        if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
        {
            if (UIFormProxy<CreationProgTravailFormProxy>.Instance.OuvrirCreationProgTravail(out progTrvCree) == DialogResult.OK)
            {
                Wait.EnableWaitStatus();
                try
                {
                    // charger tout le programme
                    var br2 = ServiceProviderHelper<IParamProgTravailService>.Instance.ChargerProgTravail(progTrvCree, e.EntityView.UtilisateurPerimetreId, UtilisateurDomaineId, NiveauContenuProgTravail.InfosAvecListeCyclesEtFeuilles);
                    br.Merge(br2);
                    if (br.IsSuccess)
                    {
                        MettreAJourEtSelectionnerProgTrv(e, br, br2.Value);
                    }
                }
                finally
                {
                    Wait.DisableWaitStatus();
                }
            }
        }

        e.EntityView.CheckBusinessResult(br);
    }

    /// <summary>
    /// Commande pour ouvrir la fenêtre du détail des caractéristiques des branches
    /// </summary>
    public ViewCommand OuvrirDetailBranchesCommand => GetValue(OuvrirDetailBranchesCommandProperty);


    /// <summary>
    /// Runs only with a loaded programme and a successful save. It closes the current form and
    /// opens the branch-settings form. InitialiserContexte accepts the same context type and
    /// reselects a programme and version from it.
    /// </summary>
    private static void OuvrirDetailBranchesCommandProperty_Execute(object                                                                                 sender, 
                                                                        ViewCommandExecutedEventArgs<ParamProgTravailModule> e)
    {
        if (e.EntityView.CurrentItem.Programme != null &&
            e.EntityView.CurrentItem.Programme.ListeVersion != null &&
            e.EntityView.Manager.SaveExecutedDefault(sender))
        {
            // Seule la version sélectionnée est transmise à la fenêtre du paramétrage des branches :
            // les autres versions du programme n'y sont pas accessibles.
            var listeVersion = new List<VersionProgTravail>();
            listeVersion.Add(e.EntityView.CurrentItem.Programme.ListeVersion.CurrentItem.Entity);
            var programme = new ProgTravailDomaine
                                {
                                    ActivationDomaineId = e.EntityView.CurrentEntity.Programme.ActivationDomaineId,
                                    EstActifSurDomaine = e.EntityView.CurrentEntity.Programme.EstActifSurDomaine,
                                    Infos = e.EntityView.CurrentEntity.Programme.Infos,
                                    ListeVersion = listeVersion,
                                    ProgTravailDomaineId = e.EntityView.CurrentEntity.Programme.ProgTravailDomaineId,
                                    ProgTravailId = e.EntityView.CurrentEntity.Programme.ProgTravailId
                                };

            // The current form is closed before the branch form is shown, so both screens are
            // never open together.
            UIManager.DefaultPresenter.CurrentForm.Close();
            ContexteParamBrancheProgTrv contexte = new ContexteParamBrancheProgTrv(programme);
            UIFormProxy<ParamBrancheProgTravailFormProxy>.Instance.Show(contexte);
        }
    }

    /// <summary>
    /// Commande de passage d'une version d'un programme du travail au statut en cours
    /// </summary>
    [DependOn("CurrentItem.Programme.ListeVersion.CurrentPosition")]
    [DependOn("ProgTravailSelectionneId")]
    [DependOn("CurrentItem.Programme.ListeVersion.CurrentItem.DroitPassageStatutEnCours")]
    public ViewCommand PasserVersionStatutEnCoursCommand => GetValue(PasserVersionStatutEnCoursCommandProperty);

    /// <summary>
    /// False when no version is current; otherwise the rules decide from the current status whether
    /// "En cours" is reachable.
    /// </summary>
    private static void PasserVersionStatutEnCoursCommandProperty_CanExecute(object                                                                                   sender,
                                                                             ViewCommandCanExecuteEventArgs<ParamProgTravailModule> e)
    {
        if (e.EntityView.CurrentItem.Programme != null && e.EntityView.CurrentItem.Programme.ListeVersion != null && e.EntityView.CurrentItem.Programme.ListeVersion.CurrentItem != null)
            e.CanExecute = ProgTravailRules.PeutPasserAuStatutEnCours(e.EntityView.CurrentItem.Programme.ListeVersion.CurrentItem.Statut);
        else
            e.CanExecute = false;
    }

    /// <summary>
    /// Checks the user's right on the domain and perimeters, then saves and asks the service to
    /// change the status. The timestamp is the client clock. On success, status and date are copied
    /// onto the view without edit, so the version is not seen as modified and sent again by the
    /// next save.
    /// </summary>
    private static void PasserVersionStatutEnCoursCommandProperty_Execute(object                                              sender, 
                                                                             ViewCommandExecutedEventArgs<ParamProgTravailModule> e)
    {
        if (ProgTravailRules.UtilisateurPeutChangerStatutVersion(
                    UtilisateurDomaineId,
                    e.EntityView.CurrentEntity.Programme.ProgTravailDomaineId,
                    e.EntityView.CurrentItem.Programme.ListeVersion.CurrentItem.PerimetreId,
                    e.EntityView.CurrentEntity.Programme.Infos.PerimetreId))
        {
            // lancer la transition vers le statut "En cours"
            Wait.EnableWaitStatus();
            try
            {
                if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
                {
                    var uVersion = e.EntityView.CurrentItem.Programme.ListeVersion.CurrentItem;
                    DateTime dateHeureModif = DateTime.Now;
                    var br = ServiceProviderHelper<IParamProgTravailService>.Instance.ModifierStatutVersion(uVersion.Id, (Int32)uVersion.DomaineId, StatutVersionProgTravail.EnCoursApplication, dateHeureModif);
                    e.EntityView.CheckBusinessResult(br);
                    if (br.IsSuccess)
                    {
                        e.EntityView.CurrentItem.Programme.ListeVersion.CurrentItem.SetValueWithoutEdit(VersionProgTravailView.StatutProperty, StatutVersionProgTravail.EnCoursApplication);
                        e.EntityView.CurrentItem.Programme.ListeVersion.CurrentItem.SetValueWithoutEdit(VersionProgTravailView.DateModificationProperty, dateHeureModif);
                    }
                }
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }
        else
        {
            DialogBox.Warning("ComptaGenerale.Administrations.Revisions.Erreurs.OperationNonAutorisee");
        }
    }

    /// <summary>
    /// Commande de passage d'une version d'un programme du travail au statut en test
    /// </summary>
    [DependOn("CurrentItem.Programme.ListeVersion.CurrentPosition")]
    [DependOn("ProgTravailSelectionneId")]
    [DependOn("CurrentItem.Programme.ListeVersion.CurrentItem.DroitPassageStatutEnTest")]
    public ViewCommand PasserVersionStatutEnTestCommand => GetValue(PasserVersionStatutEnTestCommandProperty);

    private static void PasserVersionStatutEnTestCommandProperty_CanExecute(object                                                                                    sender, 
                                                                            ViewCommandCanExecuteEventArgs<ParamProgTravailModule> e)
    {
        if (e.EntityView.CurrentItem.Programme != null && e.EntityView.CurrentItem.Programme.ListeVersion != null && e.EntityView.CurrentItem.Programme.ListeVersion.CurrentItem != null)
            e.CanExecute = ProgTravailRules.PeutPasserAuStatutEnTest(e.EntityView.CurrentItem.Programme.ListeVersion.CurrentItem.Statut);
        else
            e.CanExecute = false;
    }

    /// <summary>
    /// Pipeline that stops at the first failed step: right check, save, server check that the
    /// closing-date range does not overlap another version already in test, loading the version's
    /// branches, the rule check that the cycles' activation states allow status Test, and
    /// ControlerVersion. Only then are the controlled branches saved and the status changed.
    /// Control violations are shown in a read-only comment dialog instead of through
    /// CheckBusinessResult.
    /// </summary>
    private static void PasserVersionStatutEnTestCommandProperty_Execute(object                                                 sender, 
                                                                         ViewCommandExecutedEventArgs<ParamProgTravailModule> e)
    {
        if (ProgTravailRules.UtilisateurPeutChangerStatutVersion(UtilisateurDomaineId, e.EntityView.CurrentEntity.Programme.ProgTravailDomaineId,
                                                         e.EntityView.CurrentItem.Programme.ListeVersion.CurrentItem.PerimetreId, e.EntityView.CurrentEntity.Programme.Infos.PerimetreId))
        {
            if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
            {
                ParamProgTravail.VersionProgTravailView uVersion = e.EntityView.CurrentItem.Programme.ListeVersion.CurrentItem;
                ParamProgTravail.ProgTravailDomaineView uProg = e.EntityView.CurrentItem.Programme;
                ParamProgTravail.ProprietesVersionProgTravailView propArchivage = uVersion.Caracteristiques.Proprietes;
                // vérifier que le passage au statut en test ne crée pas de chevauchement avec une autre version au statut déjà en test, 
                var br = ServiceProviderHelper<IParamProgTravailService>.Instance.PeutPasserVersionEnTest(uProg.ProgTravailDomaineId.Value, uProg.ProgTravailId, uVersion.PerimetreId,
                                                                                                            propArchivage.DateDebutCloture, propArchivage.DateFinCloture);
                if (e.EntityView.CheckBusinessResult(br))
                {
                    // Taken once, so the status change on the server and the local copy carry the
                    // same timestamp.
                    var dateHeureModif = DateTime.Now;
                    // le debut du traitement des contrôles à partir de l'ensemble des branches de la version
                    Data.BusinessResult<List<ProgTrvBranche>> brLstBr = ServiceProviderHelper<IParamProgTravailService>.Instance.ChargerListeProgTrvBranche(uVersion.Id, uVersion.DomaineId.Value);
                    e.EntityView.CheckBusinessResult(brLstBr);
                    if (brLstBr.IsSuccess && brLstBr.Value != null)
                    {
                        // verifie si passage au statut Test pas incompatible avec les états activées des cycles
                        var brIncompatibilte = ProgTravailRules.VerifierEtatActivationCyclesCompatibleAvecPassageVersionAutreStatut(StatutVersionProgTravail.Test, brLstBr.Value);
                        e.EntityView.CheckBusinessResult(brIncompatibilte);
                        if (brIncompatibilte.IsSuccess)
                        {
                            var brLstControle = ProgTravailRules.ControlerVersion(brLstBr.Value);
                            if (brLstControle.IsSuccess)
                            {
                                Wait.ShowWaitStatus();
                                // Saves the branch list as returned by ControlerVersion, together
                                // with the version's last known DateModification.
                                Data.BusinessResult<DateTime> brSavListBr = ServiceProviderHelper<IParamProgTravailService>.Instance.EnregistrerListeBranche(brLstControle.Value, uVersion.DateModification.Value, uVersion.Id, uVersion.DomaineId.Value);
                                if (e.EntityView.CheckBusinessResult(brSavListBr))
                                {
                                    var brJeton = ServiceProviderHelper<IParamProgTravailService>.Instance.ModifierStatutVersion(uVersion.Id, (Int32)uVersion.DomaineId, StatutVersionProgTravail.Test, dateHeureModif);
                                    e.EntityView.CheckBusinessResult(brJeton);
                                    if (brJeton.IsSuccess)
                                    {
                                        e.EntityView.CurrentItem.Programme.ListeVersion.CurrentItem.SetValueWithoutEdit(VersionProgTravailView.StatutProperty, StatutVersionProgTravail.Test);
                                        e.EntityView.CurrentItem.Programme.ListeVersion.CurrentItem.SetValueWithoutEdit(VersionProgTravailView.DateModificationProperty, dateHeureModif);
                                    }
                                }
                            }
                            else
                            {
                                CommentaireVisuel commentaireVisuel = new CommentaireVisuel() { Commentaire = brLstControle.GetAllViolationMessages()};
                                UIFormProxy<CommentaireFormProxy>.Instance.ShowModalWithButtonOKActivated(commentaireVisuel, RightType.ReadOnly);
                            }
                        }
                    }
                }
            }
        }

        else
            DialogBox.Warning("ComptaGenerale.Administrations.Revisions.Erreurs.OperationNonAutorisee");
    }

    /// <summary>
    /// Commande de passage d'une version d'un programme du travail au statut en production
    /// </summary>
    [DependOn("CurrentItem.Programme.ListeVersion.CurrentPosition")]
    [DependOn("ProgTravailSelectionneId")]
    [DependOn("CurrentItem.Programme.ListeVersion.CurrentItem.DroitPassageStatutEnProduction")]
    public ViewCommand PasserVersionStatutEnProductionCommand => GetValue(PasserVersionStatutEnProductionCommandProperty);

    /// <summary>
    /// False when no version is current; otherwise the rules decide from the status whether
    /// production is reachable.
    /// </summary>
    private static void PasserVersionStatutEnProductionCommandProperty_CanExecute(object                                                                                    sender, 
                                                                                  ViewCommandCanExecuteEventArgs<ParamProgTravailModule> e)
    {
        if (e.EntityView.CurrentItem.Programme != null && e.EntityView.CurrentItem.Programme.ListeVersion != null && e.EntityView.CurrentItem.Programme.ListeVersion.CurrentItem != null)
            e.CanExecute = ProgTravailRules.PeutPasserAuStatutEnProduction(e.EntityView.CurrentItem.Programme.ListeVersion.CurrentItem.Statut);
        else
            e.CanExecute = false;
    }

    [Dynatrace]
    private static void PasserVersionStatutEnProductionCommandProperty_Execute(object                                                                                    sender, 
                                                                                   ViewCommandExecutedEventArgs<ParamProgTravailModule> e)
    {
        // Before moving to production, the service returns the production versions whose
        // closing-date range overlaps this one. When there are any, the user confirms archiving
        // them. The branches then go through the same compatibility and control checks as for
        // status Test. After the branches are saved, the overlapping versions and the current one
        // are updated together in one batch.
        if (ProgTravailRules.UtilisateurPeutChangerStatutVersion(UtilisateurDomaineId, e.EntityView.CurrentEntity.Programme.ProgTravailDomaineId,
                                                                 e.EntityView.CurrentItem.Programme.ListeVersion.CurrentItem.PerimetreId,
                                                                 e.EntityView.CurrentEntity.Programme.Infos.PerimetreId))

        {
            // lancer la transition vers le statut "En production"
            if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
            {
                ParamProgTravail.VersionProgTravailView uVersion = e.EntityView.CurrentItem.Programme.ListeVersion.CurrentItem;
                ParamProgTravail.ProgTravailDomaineView uProg = e.EntityView.CurrentItem.Programme;
                ProprietesVersionProgTravailView propArchivage = uVersion.Caracteristiques.Proprietes;
                var br = ServiceProviderHelper<IParamProgTravailService>.Instance.ChargerListeVersionEnProductionChevauchante
                                                                                        (uVersion.Statut, (Int32)uProg.ProgTravailDomaineId, uProg.ProgTravailId,
                                                                                         uVersion.PerimetreId, propArchivage.DateDebutCloture, propArchivage.DateFinCloture);
                e.EntityView.CheckBusinessResult(br);
                if (br.IsSuccess)
                {
                    var msgResult = MessageBoxResult.OK;
                    // Nothing to archive means no prompt; msgResult stays OK and the flow goes on.
                    if (br.Value.Count > 0)
                    {
                        var listeNumVerf = string.Empty;
                        foreach (VersionProgTravail versProgTravail in br.Value)
                        {
                            // Example: overlapping versions 3 and 5 build "3 5 ", trimmed to "3
                            // 5". A count above 1 picks the plural message.
                            listeNumVerf = listeNumVerf + versProgTravail.Numero + " ";
                        }

                        if (br.Value.Count > 1)
                            msgResult = DialogBox.Confirm("ComptaGenerale.Administrations.Revisions.ParamProgTravailForm.MessageArchiverVersionsEnProduction", uVersion.Numero, listeNumVerf.Trim());
                        else
                            msgResult = DialogBox.Confirm("ComptaGenerale.Administrations.Revisions.ParamProgTravailForm.MessageArchiverVersionEnProduction", uVersion.Numero, listeNumVerf.Trim());
                    }
                    if (msgResult == MessageBoxResult.OK)
                    {
                        // le traitement commence apartir de l'ensemble des branches de la version
                        var brLstBr = ServiceProviderHelper<IParamProgTravailService>.Instance.ChargerListeProgTrvBranche(uVersion.Id, uVersion.DomaineId.Value);
                        e.EntityView.CheckBusinessResult(brLstBr);
                        if (brLstBr.IsSuccess && brLstBr.Value != null)
                        {
                            var brIncompatibilte = ProgTravailRules.VerifierEtatActivationCyclesCompatibleAvecPassageVersionAutreStatut(StatutVersionProgTravail.EnProduction, brLstBr.Value);
                            e.EntityView.CheckBusinessResult(brIncompatibilte);
                            if (brIncompatibilte.IsSuccess)
                            {
                                Data.BusinessResult<List<ProgTrvBranche>> brLstControle = ProgTravailRules.ControlerVersion(brLstBr.Value);
                                if (brLstControle.IsSuccess)
                                {
                                    Wait.ShowWaitStatus();
                                    Data.BusinessResult<DateTime> brSavBranches = ServiceProviderHelper<IParamProgTravailService>.Instance.EnregistrerListeBranche(brLstControle.Value, uVersion.DateModification.Value, uVersion.Id, uVersion.DomaineId.Value);
                                    if (e.EntityView.CheckBusinessResult(brSavBranches))
                                    {
                                        // The overlapping versions are marked ArchiveUtilisee in
                                        // the list returned by the service, which is reused as the
                                        // batch.
                                        foreach (VersionProgTravail versionProg in br.Value)
                                        {
                                            versionProg.Statut = StatutVersionProgTravail.ArchiveUtilisee;
                                        }
                                        DateTime dateHeureModif = DateTime.Now;
                                        // The current version's status and date are set here,
                                        // before the batch call, and its entity is then appended
                                        // to the same list as the archived versions.
                                        e.EntityView.CurrentItem.Programme.ListeVersion.CurrentItem.SetValueWithoutEdit(
                                                                                                                        VersionProgTravailView.StatutProperty,
                                                                                                                        StatutVersionProgTravail.EnProduction);
                                        e.EntityView.CurrentItem.Programme.ListeVersion.CurrentItem.SetValueWithoutEdit(
                                                                                                                        VersionProgTravailView.DateModificationProperty,
                                                                                                                        dateHeureModif);
                                        br.Value.Add(e.EntityView.CurrentItem.Programme.ListeVersion.CurrentItem.Entity);
                                        // One call with a single timestamp updates the archived
                                        // versions and the new production version together.
                                        var br2 = ServiceProviderHelper<IParamProgTravailService>.Instance.ModifierStatutVersions(br.Value, dateHeureModif);
                                        e.EntityView.CheckBusinessResult(br2);
                                        if (br2.IsSuccess)
                                        {
                                            // Each version in the batch is matched by id against
                                            // the views in the list, and its status and the shared
                                            // timestamp are copied onto the view without edit.
                                            foreach (VersionProgTravail version in br.Value)
                                            {
                                                // maj dans la liste des versions
                                                e.EntityView.CurrentItem.Programme.ListeVersion.ForEach(v =>
                                                                                                                {
                                                                                                                    if (v.Id.IsEqual(version.Id))
                                                                                                                    {
                                                                                                                        v.SetValueWithoutEdit(
                                                                                                                                                VersionProgTravailView.StatutProperty,
                                                                                                                                                version.Statut);
                                                                                                                        v.SetValueWithoutEdit(
                                                                                                                                                VersionProgTravailView.DateModificationProperty,
                                                                                                                                                dateHeureModif);
                                                                                                                    }
                                                                                                                });
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    CommentaireVisuel commentaireVisuel = new CommentaireVisuel() { Commentaire = brLstControle.GetAllViolationMessages() };
                                    UIFormProxy<CommentaireFormProxy>.Instance.ShowModalWithButtonOKActivated(commentaireVisuel, RightType.ReadOnly);
                                }
                            }
                        }
                    }
                }
            }
        }

        else
            DialogBox.Warning("ComptaGenerale.Administrations.Revisions.Erreurs.OperationNonAutorisee");
    }

    /// <summary>
    /// Commande d'actualisation du programme du travail sélectionné
    /// </summary>
    public ViewCommand ActualiserCommand => GetValue(ActualiserCommandProperty);

    /// <summary>
    /// Pending edits are discarded, not saved, and the selected programme is reloaded from the
    /// service. The identifier does not change, so the selection handlers do not run, and
    /// CurrentEntity is replaced directly.
    /// </summary>
    private static void ActualiserCommandProperty_Execute(object                                                               sender,
                                                          ViewCommandExecutedEventArgs<ParamProgTravailModule> e)
    {
        if (e.EntityView.CurrentItem.IsModified || e.EntityView.CurrentItem.IsModifying)
        {
            e.EntityView.CancelEdit();
        }
        Wait.EnableWaitStatus();
        try
        {
            var br = ServiceProviderHelper<IParamProgTravailService>.Instance
                    .ChargerProgTravail(e.EntityView.ProgTravailSelectionneId, e.EntityView.UtilisateurPerimetreId, ClientContext.Current.DomainId,
                    NiveauContenuProgTravail.InfosAvecListeCyclesEtFeuilles);
            if (e.EntityView.CheckBusinessResult(br))
            {
                e.EntityView.CurrentEntity = new ProgTravailUI { Key = Guid.NewGuid(), Programme = br.Value };
            }
        }
        finally
        {
            Wait.DisableWaitStatus();
        }
    }

    /// <summary>
    /// Converts the provider's sequence into a list. When the query fails or returns null, Value
    /// stays unset and the merged errors are returned.
    /// </summary>
    public Data.BusinessResult<List<Variable>> ChargerListeVariableDepuisReferences(List<string> listeReferences)
    {
        var result = new Data.BusinessResult<List<Variable>>();
        
        Data.BusinessResult<IEnumerable<Variable>> br = this.InstanceFor<VariableDicoQueryDataProvider>(VariableDicoQueryDataProvider.Description).DonnerListeVariableDepuisReferences(listeReferences);
        result.Merge(br);
        if(result.IsSuccess && br.Value != null)
        {
            result.Value = br.Value.ToList();
        }  

        return result;
    }

    public Data.BusinessResult<Dictionary<string, Compta.Common.ApplicationParametree.Exploiter.DonneeValorisee>> ChargerListeDonneeDefinitionDepuisChemin(
        List<string> listeCheminDonneeParametree)
    {
        var result = new Data.BusinessResult<Dictionary<string, Compta.Common.ApplicationParametree.Exploiter.DonneeValorisee>>();

        result.Value = new Dictionary<string, Compta.Common.ApplicationParametree.Exploiter.DonneeValorisee>();

        return result;
    }

    public Data.BusinessResult<Dictionary<string, Compta.Common.ApplicationParametree.Exploiter.DonneeValorisee>> ChargerListeDonneeValeurDepuisChemin(
        Compta.Common.ApplicationParametree.Exploiter.UtiliserValeursBase utiliserDonneesParametrees, List<string> listeCheminDonneeParametree)
    {
        var result = new Data.BusinessResult<Dictionary<string, Compta.Common.ApplicationParametree.Exploiter.DonneeValorisee>>();
        
        result.Value = new Dictionary<string, Compta.Common.ApplicationParametree.Exploiter.DonneeValorisee>();

        return result;
    }

    /// <summary>
    /// Saves, asks for a target file, loads the current version's branches, orders them, and writes
    /// the text built from them with the programme code and version number. A cancelled dialog or a
    /// failed load writes nothing.
    /// </summary>
    private static void ImprimerDansFichierCommandProperty_Execute(object                                                                           sender, 
                                                                       ViewCommandExecutedEventArgs<ParamProgTravailModule> e)
    {
        if (e.EntityView.CurrentItem.Programme != null && e.EntityView.CurrentItem.Programme.ListeVersion != null)
        {
            if (e.EntityView.Manager.SaveExecutedDefault(sender))
            {
                var saveFileDialog1 = new System.Windows.Forms.SaveFileDialog
                                                  {
                                                          Filter = @"csv files (*.csv)|*.csv|All files (*.*)|*.*",
                                                          FilterIndex = 0,
                                                          RestoreDirectory = true,
                                                          OverwritePrompt = true,
                                                          AddExtension = true,
                                                          CheckPathExists = true,
                                                          DefaultExt = ".csv",
                                                  };
                if (saveFileDialog1.ShowDialog().Equals(System.Windows.Forms.DialogResult.OK))
                {
                    Wait.EnableWaitStatus();

                    try
                    {
                        VersionProgTravail progTrv = e.EntityView.CurrentItem.Programme.ListeVersion.CurrentItem.Entity;
                        Data.BusinessResult<List<ProgTrvBranche>> brLstBr = ServiceProviderHelper<IParamProgTravailService>
                               .Instance.ChargerListeProgTrvBranche(progTrv.Id, progTrv.DomaineId);
                        e.EntityView.CheckBusinessResult(brLstBr);
                        if (brLstBr.IsSuccess && brLstBr.Value != null)
                        {
                            var listeParFils = new List<ProgTrvBranche>();
                            // The ordered branches are collected into listeParFils, which is what
                            // gets written. The returned result is only used to check for errors.
                            Data.BusinessResult<List<ProgTrvBranche>> brListeOrdonnee = ProgTravailRules.TrieListeParcoursAbreProfondeur(brLstBr.Value, listeParFils);
                            if (e.EntityView.CheckBusinessResult(brListeOrdonnee))
                            {
                                // FileMode.Create truncates an existing file; the dialog has
                                // already asked before overwriting.
                                using (FileStream fileStream = new FileStream(saveFileDialog1.FileName, FileMode.Create, FileAccess.Write))
                                {
                                    StreamWriter streamWriter = new StreamWriter(fileStream, System.Text.Encoding.UTF8);

                                    var fichier = UIRules.ProgTravailUIRules.CreerFichierParametrage(listeParFils, e.EntityView.CurrentItem.Programme.Infos.Code, e.EntityView.CurrentItem.Programme.ListeVersion.CurrentItem.Numero).Value;
                                    // AutoFlush pushes the text into the file stream as it is
                                    // written, before the stream is disposed at the end of the
                                    // using block.
                                    streamWriter.AutoFlush = true;
                                    streamWriter.Write(fichier);
                                }
                            }
                        }
                    }
                    finally 
                    {
                        Wait.DisableWaitStatus();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Commande de contrôle de la version sélectionnée du programme du travail
    /// </summary>
    public ViewCommand ControlerCommand => GetValue(ControlerCommandProperty);

    /// <summary>
    /// Enabled whenever a programme with a version list is loaded.
    /// </summary>
    private static void ControlerCommandProperty_CanExecute(object                                                           sender,
                                                            ViewCommandCanExecuteEventArgs<ParamProgTravailModule> e)
        {
            e.CanExecute = (e.EntityView.CurrentItem.Programme != null && e.EntityView.CurrentItem.Programme.ListeVersion != null);
        }

    /// <summary>
    /// Loads the current version's branches and runs ControlerVersion on them. A success shows the
    /// coherence message; otherwise the violations appear in a read-only comment dialog. The dialog
    /// also opens when loading the branches failed; controlResult is then the empty result created
    /// here, after the load error has been reported.
    /// </summary>
    private static void ControlerCommandProperty_Execute(object                                                sender,
                                                         ViewCommandExecutedEventArgs<ParamProgTravailModule> e)
    {
        if (e.EntityView.CurrentItem.Programme != null && e.EntityView.CurrentItem.Programme.ListeVersion != null)
        {
            if (e.EntityView.Manager.SaveExecutedDefault(sender))
            {
                Wait.ShowWaitStatus();
                VersionProgTravail version = e.EntityView.CurrentItem.Programme.ListeVersion.CurrentItem.Entity;
                Data.BusinessResult<List<ProgTrvBranche>> brBranches = ServiceProviderHelper<IParamProgTravailService>
                                                                                            .Instance.ChargerListeProgTrvBranche(version.Id, version.DomaineId);
                e.EntityView.CheckBusinessResult(brBranches);
                Data.BusinessResult controlResult = new Data.BusinessResult();
                if (brBranches.IsSuccess && brBranches.Value != null)
                {
                    controlResult = ProgTravailRules.ControlerVersion(brBranches.Value);
                }

                if (brBranches.IsSuccess && brBranches.Value != null && controlResult.IsSuccess)
                {
                    DialogBox.ShowMessage("ComptaGenerale.Administrations.Revisions.Erreurs.IntervallesCoherents", MessageBoxButton.OK);
                }
                else
                {
                    CommentaireVisuel commentaireVisuel = new CommentaireVisuel() { Commentaire = controlResult.GetAllViolationMessages() };
                    UIFormProxy<CommentaireFormProxy>.Instance.ShowModalWithButtonOKActivated(commentaireVisuel, RightType.ReadOnly);
                }
            }
        }
    }

    /// <summary>
    /// Commande d'impression dans un fichier des caractéristiques du programme du travail sélectioné
    /// </summary>
    public ViewCommand ImprimerDansFichierCommand => GetValue(ImprimerDansFichierCommandProperty);

    /// <summary>
    /// Commande de suppression d'un programme du travail
    /// </summary>
    public ViewCommand SupprimerProgTravailCommand => GetValue(SupprimerProgTravailCommandProperty);

    /// <summary>
    /// Needs a saved programme (non-empty identifier); otherwise a message says there is nothing to
    /// delete. The right check runs before the confirmation. Errors from the deletion are merged
    /// into the right-check result and reported once.
    /// </summary>
    private static void SupprimerProgTravailCommandProperty_Execute(object                                                 sender,
        ViewCommandExecutedEventArgs<ParamProgTravailModule> e)
    {
        var module = e.EntityView;
        var currentItem = module.CurrentItem;
        if (currentItem != null && !currentItem.Programme.ProgTravailId.IsNullOrEmpty())
        {
            var programme = currentItem.Programme.Entity;
            var utilisateurPerimetreId = module.UtilisateurPerimetreId;
            var brDroit = module.VerifierDroitSuppressionProgTravailParUtilisateur(utilisateurPerimetreId, programme.Infos.PerimetreId);
            if (module.CheckBusinessResult(brDroit))
            {
                brDroit.Merge(module.SupprimerProgTravail(programme));
                module.CheckBusinessResult(brDroit);
            }
        }
        else
        {
            DialogBox.ShowMessage("ComptaGenerale.Administrations.Revisions.Erreurs.AucunProgrammeASupprimer", MessageBoxButton.OK);
        }
    }

    /// <summary>
    /// Asks for confirmation with the programme's code and label. A refusal returns an empty
    /// success. After the deletion, the cache is refreshed and the first remaining programme is
    /// selected, each step only when the previous one succeeded.
    /// </summary>
    private BusinessResult SupprimerProgTravail(ProgTravailDomaine programme)
    {
        BusinessResult br = new BusinessResult();
        if (DialogBox.Confirm("ComptaGenerale.Administrations.Revisions.ParamProgTravailForm.MessageSupprimerProgTrv", programme.Infos.Code, programme.Infos.Libelle) == MessageBoxResult.OK)
        {
            Wait.EnableWaitStatus();
            try
            {
                br = ServiceProviderHelper<IParamProgTravailService>.Instance.SupprimerProgTravail(programme);
                if (this.CheckBusinessResult(br))
                {
                    br.Merge(this.InstanceFor<ParamProgTravailDataProvider>(ParamProgTravailDataProvider.Description).MajProgTravailDansCache(UtilisateurDomaineId));
                    if (this.CheckBusinessResult(br))
                        SePlacerSurPremierProgTrv();
                }
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }

        return br;
    }

    /// <summary>
    /// Selects the first programme of the domain, or Guid.Empty when none remains or the lookup
    /// fails. Setting the identifier runs the selection handlers, which load the programme.
    /// </summary>
    private void SePlacerSurPremierProgTrv()
    {
        var brProgTravailPremierId = this.InstanceFor<ParamProgTravailDataProvider>(ParamProgTravailDataProvider.Description).DonnerPremierProgTravail(UtilisateurDomaineId);
        if (this.CheckBusinessResult(brProgTravailPremierId) && brProgTravailPremierId.Value != null)
        {
            this.ProgTravailSelectionneId = brProgTravailPremierId.Value.ProgTravailId;
        }
        else
        {
            this.ProgTravailSelectionneId = Guid.Empty;
        }
    }

    /// <summary>
    /// Owners pass at once. Others pass only when the programme's perimeter is among the parameter
    /// perimeters of the user's non-standard perimeter rights. Example: user perimeter U, programme
    /// perimeter P, with rights to X and P, gives [X, P]; the rules then check whether P is in that
    /// list. When the rights cannot be read, the list stays empty and the merged error is returned.
    /// </summary>
    private BusinessResult VerifierDroitSuppressionProgTravailParUtilisateur(Guid utilisateurPerimetreId, Guid programmePerimetreId)
    {
        var br = new Data.BusinessResult();
        var brEstProprietaire = ProgTravailRules.EstUtilisateurProprietaireProgTrv(utilisateurPerimetreId, programmePerimetreId);
        br.Merge(brEstProprietaire);
        if (br.IsSuccess && brEstProprietaire.Value)
        {
            return br;
        }

        var brDroitPerimetreUtil = new BusinessResult<List<Guid>>();
        brDroitPerimetreUtil.Value = new List<Guid>();
        var brPerimetreHorsStandard = ServiceProviderHelper<IPerimetreService>.Instance.LireListeDroitPerimetreHorsStandard(utilisateurPerimetreId);
        brDroitPerimetreUtil.Merge(brPerimetreHorsStandard);
        if (this.CheckBusinessResult(brPerimetreHorsStandard))
        {
            // Only the ParametragePerimetreId of each right is kept for the comparison.
            brDroitPerimetreUtil.Value.AddRange(brPerimetreHorsStandard.Value.Select(perimetre => perimetre.ParametragePerimetreId));
        }

        br.Merge(brDroitPerimetreUtil);
        if (br.IsSuccess)
        {
            // The rules result replaces br rather than being merged into it.
            br = ProgTravailRules.VerifierProgTrvDansListeDomaineAutorise(programmePerimetreId, brDroitPerimetreUtil.Value);
        }

        return br;
    }
    /// <summary>
    /// Commande d'ouverture de la fenêtre de modification des conditions d'affichage
    /// </summary>
    public ViewCommand ModifierConditionsAffichageCommand => GetValue(ModifierConditionsAffichageCommandProperty);


    /// <summary>
    /// The dialog opens in consultation mode unless the user has Update right on the version's
    /// characteristics. Its default is an assistant condition. When the current condition has a
    /// non-empty assistant part or formula, every field is prefilled from it instead. On OK, empty
    /// parts are normalised, the readable label is computed, the module goes into edit, and the
    /// dialog's values are written to the version's condition.
    /// </summary>
    private static void ModifierConditionsAffichageCommandProperty_Execute(object                                                                                                 sender, 
                                                                               ViewCommandExecutedEventArgs<ParamProgTravailModule> e)
    {
        ParamProgTravail.VersionProgTravailView version = e.EntityView.CurrentItem.Programme.ListeVersion.CurrentItem;
        var droit = ProgTravailRules.DroitCaracteristiquesVersion(version.Statut, e.EntityView.UtilisateurPerimetreId, e.EntityView.CurrentEntity.Programme.Infos.PerimetreId, version.PerimetreId, version.Caracteristiques.Origine);
        var readWrite = droit == RightType.Update;

        var cDonnee = new ContexteSaisieFiltreEvolueCompta
        {
            EstAffichageFormule = version.Caracteristiques.ConditionAffichageCaracteristiques.PossedeFormule.Value,
            EstAutresChampsVisible = true
        };

        var cInformation = new ContexteInformationFiltreEvolueCompta(cDonnee);
        cInformation.Parametre.EstModeConsultation = !readWrite;
        cDonnee.ValeursParDefautSaisie = new FiltreEvolueCompta { PossedeAssistant = true };
        if ((version.Caracteristiques.ConditionAffichageCaracteristiques.AssistantCondition != null && version.Caracteristiques.ConditionAffichageCaracteristiques.AssistantCondition.HasElement()) || (version.Caracteristiques.ConditionAffichageCaracteristiques.FormuleCondition != null && version.Caracteristiques.ConditionAffichageCaracteristiques.FormuleCondition.HasElement()))
        {
            cDonnee.ValeursParDefautSaisie.AssistantCondition = version.Caracteristiques.ConditionAffichageCaracteristiques.Entity.AssistantCondition;
            cDonnee.ValeursParDefautSaisie.FormuleCondition = version.Caracteristiques.ConditionAffichageCaracteristiques.FormuleCondition;
            cDonnee.ValeursParDefautSaisie.OperateurAssistantFormule = version.Caracteristiques.ConditionAffichageCaracteristiques.OperateurAssistantFormule;
            cDonnee.ValeursParDefautSaisie.PossedeAssistant = version.Caracteristiques.ConditionAffichageCaracteristiques.PossedeAssistant.Value;
            cDonnee.ValeursParDefautSaisie.PossedeCritereNonIndiv = version.Caracteristiques.ConditionAffichageCaracteristiques.PossedeCritereNonIndiv.Value;
            cDonnee.ValeursParDefautSaisie.PossedeFormule = version.Caracteristiques.ConditionAffichageCaracteristiques.PossedeFormule.Value;
            cDonnee.ValeursParDefautSaisie.PossedeVariableDico = version.Caracteristiques.ConditionAffichageCaracteristiques.PossedeVariableDico.Value;
        }

        if (UIFormProxy<SaisieFiltreEvolueComptaFormProxy>.Instance.ShowDialogAvecContexte(cInformation, out var filtreEvolue) == DialogResult.OK)
        {
            e.EntityView.LibelleConditionAffichage = string.Empty;
            var fe = filtreEvolue;
            // A missing assistant list becomes an empty list and a missing formula an empty string
            // before serialising and storing.
            fe.AssistantCondition ??= new List<FilterElement>();
            fe.FormuleCondition ??= string.Empty;
            var br = FiltreEvolueComptaUIRules.ObtientLibelleClairCondition(e.EntityView, FiltreEvolueComptaRules.SerialiserFiltreEvolue(fe.AssistantCondition), e.EntityView);
            if (e.EntityView.CheckBusinessResult(br))
            {
                var v = br.Value;
                e.EntityView.BeginEdit();
                // The label shows only assistant conditions; a formula-only condition leaves it
                // empty, as cleared above.
                if (fe.PossedeAssistant)
                {
                    e.EntityView.LibelleConditionAffichage = v;
                }

                e.EntityView.CurrentItem.Programme.ListeVersion.CurrentItem.Caracteristiques.ConditionAffichageCaracteristiques.Entity.AssistantCondition = new List<FilterElement>();
                e.EntityView.CurrentItem.Programme.ListeVersion.CurrentItem.Caracteristiques.ConditionAffichageCaracteristiques.SetValues(fe, true);
            }
        }
    }

    /// <summary>
    /// Propriété retournant le libellé du programme de remplacement de la version courante.
    /// </summary>
    [DependOn("CurrentItem.Programme.ListeVersion.CurrentItem.Caracteristiques.Proprietes.ProgRemplacementId")]
    public string LibelleProgRemplacement
    {
        // Looks up the replacement programme by identifier in the provider and returns its label,
        // or an empty string when none is set, the lookup fails or it has no Infos.
        get
        {
            Guid? progRemplacementId = this.CurrentItem.Programme.ListeVersion.CurrentItem.Caracteristiques.Proprietes.ProgRemplacementId;
            var br = this.InstanceFor<ParamProgTravailDataProvider>(ParamProgTravailDataProvider.Description).DonnerProgTravailParId(progRemplacementId, UtilisateurDomaineId);
            this.CheckBusinessResult(br);
            if (br.IsSuccess && br.Value is not null && br.Value.Infos is not null) return br.Value.Infos.Libelle;
            return string.Empty;
        }
    }

    /// <summary>
    /// Propriété retournant le libellé du périmètre du programme sélectionné.
    /// </summary>
    [DependOn("ProgTravailSelectionneId")]
    public string LibellePerimetre
    {
        // Empty when the programme has no Infos or no perimeter, or when the lookup fails.
        get
        {
            if (this.CurrentItem.Programme.Infos != null && !this.CurrentItem.Programme.Infos.PerimetreId.IsNullOrEmpty())
            {
                var br = this.InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription).DonnerLibellePerimetre(this.CurrentItem.Programme.Infos.PerimetreId);
                this.CheckBusinessResult(br);
                if (br.IsSuccess && br.Value != null)
                    return br.Value;
            }
            return string.Empty;
        }
    }

    /// <summary>
    /// Propriété indiquant si le détail des caractéristiques du programme doit être visible.
    /// </summary>
    public Visibility VisibiliteCaracteristiques
    {
        // Hidden, not collapsed, when there is no programme or no version, so the layout keeps its
        // space.
        get
        {
            if (CurrentItem == null || CurrentItem.Programme == null || CurrentItem.Programme.ListeVersion == null || CurrentItem.Programme.ListeVersion.Count == 0)
                return Visibility.Hidden;
            else
                return Visibility.Visible;
        }
    }

    #region ProgTravailSelectionneId
    /// <summary>
    /// Cette propriété indique l'identifiant du programme sélectionné.
    /// </summary>
    public Guid ProgTravailSelectionneId
    {
        get { return GetValue(ProgTravailSelectionneIdProperty); }
        set { SetValue(ProgTravailSelectionneIdProperty, value); }
    }
    #endregion

    /// <summary>
    /// Reloads the sheet list, then selects the context's programme, which runs the save and load
    /// handlers. It then makes current the loaded version whose id matches the first version in the
    /// context's list. When no version matches, the current version is left as loaded.
    /// </summary>
    public void InitialiserContexte(ContexteParamBrancheProgTrv contexte)
        {
            CheckBusinessResult(this.InstanceFor<ParamFeuilTrvDataProvider>(ParamFeuilTrvDataProvider.Description).ChargerListeFeuilleTravail(UtilisateurPerimetreId));
            if (contexte != null)
            {
                ProgTravailSelectionneId = contexte.Parametre.ProgTravailId;
                var version =
                    CurrentItem.Programme.ListeVersion.FirstOrDefault(
                        v => object.Equals(v.Id, contexte.Parametre.ListeVersion[0].Id));
                if (version != null)
                {
                    CurrentItem.Programme.ListeVersion.MoveCurrentTo(version);
                }
            }
        }

    /// <summary>
    /// Propriété qui indique le droit d'accès aux carectéristiques d'un programme du travail.
    /// </summary>
    [DependOn("ProgTravailSelectionneId")]
    public RightType DroitAccesDetail
    {
        // Same conditions as VisibiliteCaracteristiques: without versions the detail is read-only.
        get
        {
            if (CurrentItem == null || CurrentItem.Programme == null || CurrentItem.Programme.ListeVersion == null || CurrentItem.Programme.ListeVersion.Count == 0)
                return RightType.ReadOnly;
            else
                return RightType.Update;
        }
    }

    #region LibelleConditionAffichage
    public string LibelleConditionAffichage
    {
        get { return GetValue(LibelleConditionAffichageProperty); }
        set { SetValue(LibelleConditionAffichageProperty, value); }
    }
    #endregion


    /// <summary>
    /// Resolves a dictionary by its code through the provider's key-to-entity lookup.
    /// </summary>
    public Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Dictionnaire> DonnerDictionnaireParCode(String code)
    {
        return this.InstanceFor<DictionnaireDataProvider>(DictionnaireDataProvider.Description).KeyToEntity(code);
    }
}

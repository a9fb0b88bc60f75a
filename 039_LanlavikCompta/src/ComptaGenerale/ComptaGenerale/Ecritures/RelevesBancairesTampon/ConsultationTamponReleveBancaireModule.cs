/*
 * Shows the bank statement lines waiting in a buffer, filtered by assignment, by a date range and
 * by rejected state, and offers purge, transfer relaunch and print commands on that list. On load
 * it fetches every page of pending statements from the service into the list, then asks for
 * operation counts to build the total message and to record a metric when the buffer is large.
 * Filter edits are checked as the user types and raise a "filter modified" banner, which stays
 * until the filter is applied: applying reloads the list, clears the banner and raises
 * FilterApplied. Deleting rows goes through the manager's save path, where the deleted rows'
 * account ids are sent to the service with the current filter. The relaunch command prepares
 * statements, distributes them through three channels, merges their treatment states into one,
 * reports it and then reapplies the filter.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ConsultationTamponReleveBancaire;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Lanlavik;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.Diagnostics.Tracing;
using Lanlavik.Progiciel.Data;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Reporting.Rendering;
using Lanlavik.Reporting.Windows;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon;

/// <summary>
/// Each command or value below is declared once as a static view property and handled by a static
/// method that reaches the instance through e.EntityView.
/// </summary>
public class ConsultationTamponReleveBancaireModule : UIListModule<ReleveBancaireTamponConsultation, ReleveBancaireTamponConsultationView>
{
    /// <summary>
    /// This threshold only triggers a metric trace in CalculerNombreLignesTampon. It does not limit
    /// loading: a count of 100000 is traced, while 99999 is not.
    /// </summary>
    private const Int32 SeuilNbOperationsTamponExcessive = 100000;

    /// <summary>
    /// Each descriptor is registered in the static constructor under the name the view binds to.
    /// Command descriptors carry their static Execute handler.
    /// </summary>
    public static readonly ViewBase<ListOfEntities<ReleveBancaireTamponConsultation>>.ViewCommandProperty<ConsultationTamponReleveBancaireModule> AppliquerFiltreCommandProperty;

    public static readonly ViewBase<ListOfEntities<ReleveBancaireTamponConsultation>>.ViewCommandProperty<ConsultationTamponReleveBancaireModule> EffacerFiltreCommandProperty;

    public static readonly ViewBase<ListOfEntities<ReleveBancaireTamponConsultation>>.ViewCommandProperty<ConsultationTamponReleveBancaireModule> RecopieDateDebutParF7CommandProperty;

    public static readonly ViewBase<ListOfEntities<ReleveBancaireTamponConsultation>>.ViewValueProperty<ConsultationTamponReleveBancaireModule, DataInformationBlockDisplayMode> BandeauInformationDisplayModeProperty;

    public static readonly ViewBase<ListOfEntities<ReleveBancaireTamponConsultation>>.ViewCommandProperty<ConsultationTamponReleveBancaireModule> PurgerTamponCommandProperty;

    public static readonly ViewBase<ListOfEntities<ReleveBancaireTamponConsultation>>.ViewCommandProperty<ConsultationTamponReleveBancaireModule> RelancerTransfertVersDossiersCommandProperty;

    public static readonly ViewBase<ListOfEntities<ReleveBancaireTamponConsultation>>.ViewCommandProperty<ConsultationTamponReleveBancaireModule> ImprimerListeReleveBancaireEnAttenteCommandProperty;

    public static readonly ViewBase<ListOfEntities<ReleveBancaireTamponConsultation>>.ViewValueProperty<ConsultationTamponReleveBancaireModule, DateTime> FiltreDateDebutProperty;

    public static readonly ViewBase<ListOfEntities<ReleveBancaireTamponConsultation>>.ViewValueProperty<ConsultationTamponReleveBancaireModule, DateTime> FiltreDateFinProperty;

    public static readonly ViewBase<ListOfEntities<ReleveBancaireTamponConsultation>>.ViewValueProperty<ConsultationTamponReleveBancaireModule, TypeAffectationCompteBancaireTampon> FiltreAffectationProperty;

    public static readonly ViewBase<ListOfEntities<ReleveBancaireTamponConsultation>>.ViewValueProperty<ConsultationTamponReleveBancaireModule, TypeEtatReleveBancaireTampon> LigneRejeterProperty;

    public static readonly ViewBase<ListOfEntities<ReleveBancaireTamponConsultation>>.ViewValueProperty<ConsultationTamponReleveBancaireModule, bool> FiltreReplieProperty;

    /// <summary>
    /// Stays empty until a count call succeeds. It is exposed read-only through
    /// MessageTotalLignesTampon.
    /// </summary>
    private string _messageTotalLignesTampon = String.Empty;

    /// <summary>
    /// Handlers are attached once for all instances. Changing on both dates validates the order of
    /// the range, and Changed on both dates and on the assignment raises the banner. LigneRejeter
    /// and FiltreReplie get no handler here, so changing them shows no banner.
    /// </summary>
    static ConsultationTamponReleveBancaireModule()
    {
        AppliquerFiltreCommandProperty = new ViewBase<ListOfEntities<ReleveBancaireTamponConsultation>>.ViewCommandProperty<ConsultationTamponReleveBancaireModule>("AppliquerFiltreCommand", AppliquerFiltreCommandProperty_Execute);
        EffacerFiltreCommandProperty = new ViewBase<ListOfEntities<ReleveBancaireTamponConsultation>>.ViewCommandProperty<ConsultationTamponReleveBancaireModule>("EffacerFiltreCommand", EffacerFiltreCommandProperty_Execute);
        RecopieDateDebutParF7CommandProperty = new ViewBase<ListOfEntities<ReleveBancaireTamponConsultation>>.ViewCommandProperty<ConsultationTamponReleveBancaireModule>("RecopieDateDebutParF7Command", RecopieDateDebutParF7CommandProperty_Execute);
        BandeauInformationDisplayModeProperty = new ViewBase<ListOfEntities<ReleveBancaireTamponConsultation>>.ViewValueProperty<ConsultationTamponReleveBancaireModule, DataInformationBlockDisplayMode>("BandeauInformationDisplayMode");
        PurgerTamponCommandProperty = new ViewBase<ListOfEntities<ReleveBancaireTamponConsultation>>.ViewCommandProperty<ConsultationTamponReleveBancaireModule>("PurgerTamponCommand", PurgerTamponCommandProperty_Execute);
        RelancerTransfertVersDossiersCommandProperty = new ViewBase<ListOfEntities<ReleveBancaireTamponConsultation>>.ViewCommandProperty<ConsultationTamponReleveBancaireModule>("RelancerTransfertVersDossiersCommand", RelancerTransfertVersDossiersCommandProperty_Execute);
        ImprimerListeReleveBancaireEnAttenteCommandProperty = new ViewBase<ListOfEntities<ReleveBancaireTamponConsultation>>.ViewCommandProperty<ConsultationTamponReleveBancaireModule>("ImprimerListeReleveBancaireEnAttenteCommand", ImprimerListeReleveBancaireEnAttenteCommandProperty_Execute);
        FiltreDateDebutProperty = new ViewBase<ListOfEntities<ReleveBancaireTamponConsultation>>.ViewValueProperty<ConsultationTamponReleveBancaireModule, DateTime>("FiltreDateDebut");
        FiltreDateFinProperty = new ViewBase<ListOfEntities<ReleveBancaireTamponConsultation>>.ViewValueProperty<ConsultationTamponReleveBancaireModule, DateTime>("FiltreDateFin");
        FiltreAffectationProperty = new ViewBase<ListOfEntities<ReleveBancaireTamponConsultation>>.ViewValueProperty<ConsultationTamponReleveBancaireModule, TypeAffectationCompteBancaireTampon>("FiltreAffectation");
        LigneRejeterProperty = new ViewBase<ListOfEntities<ReleveBancaireTamponConsultation>>.ViewValueProperty<ConsultationTamponReleveBancaireModule, TypeEtatReleveBancaireTampon>("LigneRejeter");
        FiltreReplieProperty = new ViewBase<ListOfEntities<ReleveBancaireTamponConsultation>>.ViewValueProperty<ConsultationTamponReleveBancaireModule, bool>("FiltreReplie");
        ((UpdatablePropertyDescriptor<ListOfEntities<ReleveBancaireTamponConsultation>, ConsultationTamponReleveBancaireModule, DateTime>)FiltreDateDebutProperty).Changing += FiltreDateDebutProperty_Changing;
        ((UpdatablePropertyDescriptor<ListOfEntities<ReleveBancaireTamponConsultation>, ConsultationTamponReleveBancaireModule, DateTime>)FiltreDateFinProperty).Changing += FiltreDateFinProperty_Changing;
        ((UpdatablePropertyDescriptor<ListOfEntities<ReleveBancaireTamponConsultation>, ConsultationTamponReleveBancaireModule, TypeAffectationCompteBancaireTampon>)FiltreAffectationProperty).Changed += FiltreAffectationProperty_Changed;
        ((UpdatablePropertyDescriptor<ListOfEntities<ReleveBancaireTamponConsultation>, ConsultationTamponReleveBancaireModule, DateTime>)FiltreDateDebutProperty).Changed += FiltreDateDebutProperty_Changed;
        ((UpdatablePropertyDescriptor<ListOfEntities<ReleveBancaireTamponConsultation>, ConsultationTamponReleveBancaireModule, DateTime>)FiltreDateFinProperty).Changed += FiltreDateFinProperty_Changed;
    }

    /// <summary>
    /// Deletion does not call the service directly. DeleteItems starts the manager's save, and
    /// Manager_SaveExecuted then sends the deleted rows, so both subscriptions are needed for a
    /// delete to reach the server.
    /// </summary>
    public ConsultationTamponReleveBancaireModule()
        : base(UIModuleBaseOptions.NotNotifyEditing)
    {
        base.Manager.LoadExecuted += Manager_LoadExecuted;
        CurrentItemsProperty.DeleteItems += CurrentItemsProperty_DeleteItems;
        CurrentItemsProperty.DeleteRequestMessage += CurrentItemsProperty_DeleteRequestMessage;
        base.Manager.SaveExecuted += Manager_SaveExecuted;
    }

    private static void FiltreDateFinProperty_Changing(Object sender, UpdatablePropertyChangingEventArgs<ListOfEntities<ReleveBancaireTamponConsultation>, ConsultationTamponReleveBancaireModule, DateTime> e)
    {
        // Runs only when the change comes from the user interface. It flags the end date when it ends
        // up before the start date, for example a start of 15/03 against an end of 10/03.
        if ((e.PropertyChangeTrigger == PropertyChangeTrigger.ByUI) && DateTime.Compare(e.EntityView.FiltreDateDebut, e.ProposedValue) > 0)
        {
            // The expression ties the error to FiltreDateFin so it shows on that field. The
            // start-date handler reports the same resource key on its own field.
            e.EntityView.CheckBusinessError(() => ((InputPropertyDescriptorEventArgs<ListOfEntities<ReleveBancaireTamponConsultation>, ConsultationTamponReleveBancaireModule>)e).EntityView.FiltreDateFin, Compta.Common.COBusinessErrorKinds.DonneeIncorrecte, "Common.CommonErrors.DateDebutSuperieureDateFin");
        }
    }

    /// <summary>
    /// Mirrors the end-date check, and only for changes made from the UI. A start of 20/03 against
    /// an end of 10/03 is flagged, while equal dates pass because Compare returns 0.
    /// </summary>
    private static void FiltreDateDebutProperty_Changing(Object sender, UpdatablePropertyChangingEventArgs<ListOfEntities<ReleveBancaireTamponConsultation>, ConsultationTamponReleveBancaireModule, DateTime> e)
    {
        if ((e.PropertyChangeTrigger == PropertyChangeTrigger.ByUI) && DateTime.Compare(e.ProposedValue, e.EntityView.FiltreDateFin) > 0)
        {
            e.EntityView.CheckBusinessError(() => ((InputPropertyDescriptorEventArgs<ListOfEntities<ReleveBancaireTamponConsultation>, ConsultationTamponReleveBancaireModule>)e).EntityView.FiltreDateDebut, Compta.Common.COBusinessErrorKinds.DonneeIncorrecte, "Common.CommonErrors.DateDebutSuperieureDateFin");
        }
    }

    /// <summary>
    /// The defaults must be set before the first load, so that the first fetch uses the one-month
    /// window. LoadExecutedDefault then runs Manager_LoadExecuted.
    /// </summary>
    public override void OnInitialized()
    {
        base.OnInitialized();

        InitialiserFiltreParDefaut();
        Manager.LoadExecutedDefault(this);
    }

    /// <summary>
    /// Reloads the list and then recounts. The count is a separate service call, so its errors do
    /// not stop the list from loading.
    /// </summary>
    private void Manager_LoadExecuted(Object sender, ExecutedEventArgs e)
    {
        ChargementDonnees();
        CalculerNombreLignesTampon();
    }

    /// <summary>
    /// Keyset paging: the first call passes a null key, and each page returns its rows and the next
    /// key. For example, keys 500, 1000 and then null mean three calls whose rows are concatenated.
    /// The wait cursor brackets the whole loop.
    /// </summary>
    private void ChargementDonnees()
    {
        Lanlavik.Wait.EnableWaitStatus();

        // The filter is captured once, so every page is fetched with the same criteria even if the
        // properties change meanwhile.
        FiltreReleveBancaireTampon filtreReleveBancaireTampon = new() { Affectation = FiltreAffectation, DateDebut = FiltreDateDebut, DateFin = FiltreDateFin, LigneRejeter = LigneRejeter };
        Int64? idReleveBancaireCourant = null;
        PaginatedBusinessResult<Int64?, List<ReleveBancaireTamponConsultation>> resultat;
        BusinessResult<List<ReleveBancaireTamponConsultation>> brGlobal = new();
        var listeExhaustifTampon = new List<ReleveBancaireTamponConsultation>();
        do
        {
            resultat = ServiceProviderHelper<IConsultationTamponReleveBancaireService>.Instance.ChargerListeReleveBancaireEnAttente(filtreReleveBancaireTampon, idReleveBancaireCourant);
            // Merging happens before the success test, so the failing page's errors reach brGlobal
            // and are reported by CheckBusinessResult.
            brGlobal.Merge(resultat);
            if (!resultat.IsSuccess)
            {
                break;
            }
            idReleveBancaireCourant = resultat.NextKey;
            listeExhaustifTampon.AddRange(resultat.Value);
        } while (idReleveBancaireCourant != null);

        // The list is replaced only when every page succeeded. On any failure, pages already
        // fetched are dropped and the previous list stays shown.
        if (CheckBusinessResult(brGlobal))
        {
            CurrentEntities.LoadFrom(listeExhaustifTampon);
        }

        Lanlavik.Wait.DisableWaitStatus();
    }

    /// <summary>
    /// The resource string takes two placeholders, filled with the total operation count and the
    /// purgeable count. If the call fails, the previous message is kept.
    /// </summary>
    private void CalculerNombreLignesTampon()
    {
        BusinessResult<NombreLignesTamponOperationReleveBancaire> brGetNombreLignes = ServiceProviderHelper<IConsultationTamponReleveBancaireService>.Instance.CompterOperationReleveBancaireTampon();
        if (CheckBusinessResult(brGetNombreLignes))
        {
            _messageTotalLignesTampon = String.Format(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ConsultationTamponReleveBancaireForm.NombreTotalLignesTampon"), brGetNombreLignes.Value.TotalOperationsTampon, brGetNombreLignes.Value.NombreOperationsEpurables);

            // Uses >=, so exactly the threshold value is also traced.
            if (brGetNombreLignes.Value.TotalOperationsTampon >= SeuilNbOperationsTamponExcessive)
            {
                Trace.TrackMetric(ApplicationResources.Instance.GetString("Common.Performances.Performance.MonitoringTailleTamponOperationRelevesBancairesExcessive"), brGetNombreLignes.Value.TotalOperationsTampon,
                                                                       (TraceMetricParameters)null);
            }
        }
    }

    /// <summary>
    /// Replaces the generic delete confirmation with this module's own message.
    /// </summary>
    private void CurrentItemsProperty_DeleteRequestMessage(Object sender, DeleteRequestMessageEventArgs<ReleveBancaireTamponConsultationView> e)
    {
        e.Message = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ConsultationTamponReleveBancaireForm.MessageSuppression");
    }

    /// <summary>
    /// Starts the save, which is where Manager_SaveExecuted processes DeletedEntities.
    /// </summary>
    private void CurrentItemsProperty_DeleteItems(Object sender, DeleteItemsEventArgs<ReleveBancaireTamponConsultationView> e)
    {
        Manager.SaveExecutedDefault(this);
    }

    /// <summary>
    /// Runs after every save but acts only when rows were deleted. It sends the CompteBancaireId of
    /// each deleted row, together with a filter built from the current filter properties.
    /// </summary>
    private void Manager_SaveExecuted(Object sender, ExecutedEventArgs e)
    {
        if (DeletedEntities.Count > 0)
        {
            Lanlavik.Wait.EnableWaitStatus();

            var listeReleveBancaireId = DeletedEntities.Select(x => x.CompteBancaireId).ToList();
            if (!listeReleveBancaireId.IsNullOrEmpty())
            {
                var filtreReleveBancaireTampon = new FiltreReleveBancaireTampon { Affectation = FiltreAffectation, DateDebut = FiltreDateDebut, DateFin = FiltreDateFin, LigneRejeter = LigneRejeter };
                var brSuppression = ServiceProviderHelper<IConsultationTamponReleveBancaireService>.Instance.SupprimerListeReleveBancaireTampon(listeReleveBancaireId, filtreReleveBancaireTampon);
                CheckBusinessResult(brSuppression);
            }

            Lanlavik.Wait.DisableWaitStatus();
        }
    }

    #region Méthode
    /// <summary>
    /// Builds a filter snapshot and opens the operation modal for the selected row's account id and
    /// number. A current item is expected, since CurrentItem is dereferenced directly.
    /// </summary>
    public void LancerOuvertureModaleConsultationOperationTampon()
    {
        FiltreReleveBancaireTampon filtreReleveBancaireTampon = new() { Affectation = FiltreAffectation, DateDebut = FiltreDateDebut, DateFin = FiltreDateFin, LigneRejeter = LigneRejeter };
        UIFormProxy<ConsultationTamponOperationReleveBancaireFormProxy>.Instance.OuvrirModaleConsultationOperationTampon(CurrentItems.CurrentItem.CompteBancaireId, CurrentItems.CurrentItem.NumeroCompteBancaire, filtreReleveBancaireTampon);
    }

    /// <summary>
    /// Resets the assignment and state to Toutes and the dates to a one-month window. For example,
    /// today 15/04 gives 15/03 to 15/04. These are programmatic sets, so the UI-only Changing
    /// checks do not run, but the Changed handlers do.
    /// </summary>
    private void InitialiserFiltreParDefaut()
    {
        FiltreAffectation = TypeAffectationCompteBancaireTampon.Toutes;
        // Today.Date already has no time part, so both bounds fall at midnight.
        FiltreDateDebut = DateTime.Today.Date.AddMonths(-1);
        FiltreDateFin = DateTime.Today.Date;
        LigneRejeter = TypeEtatReleveBancaireTampon.Toutes;

        // Le reformatage du filtre (modif date de début) par le filtre par défaut ne déclenche pas de notification
        AnnulerNotificationFiltreEnModification();
    }

    /// <summary>
    /// Raised only after AppliquerFiltre passes validation and reloads the list.
    /// </summary>
    public event EventHandler<EventArgs> FilterApplied;

    /// <summary>
    /// The null check avoids invoking the event when nothing is subscribed.
    /// </summary>
    private void OnFilterApplied()
    {
        if (null != FilterApplied)
        {
            FilterApplied(this, new EventArgs());
        }
    }

    /// <summary>
    /// Changed fires for any trigger, programmatic sets included, which is why
    /// InitialiserFiltreParDefaut clears the banner afterwards.
    /// </summary>
    private static void FiltreDateFinProperty_Changed(Object sender, UpdatablePropertyChangedEventArgs<ListOfEntities<ReleveBancaireTamponConsultation>, ConsultationTamponReleveBancaireModule, DateTime> e)
    {
        e.EntityView.AfficherNotificationFiltreEnModification();
    }

    private static void FiltreDateDebutProperty_Changed(Object sender, UpdatablePropertyChangedEventArgs<ListOfEntities<ReleveBancaireTamponConsultation>, ConsultationTamponReleveBancaireModule, DateTime> e)
    {
        e.EntityView.AfficherNotificationFiltreEnModification();
    }

    private static void FiltreAffectationProperty_Changed(Object sender, UpdatablePropertyChangedEventArgs<ListOfEntities<ReleveBancaireTamponConsultation>, ConsultationTamponReleveBancaireModule, TypeAffectationCompteBancaireTampon> e)
    {
        e.EntityView.AfficherNotificationFiltreEnModification();
    }
    #endregion

    #region AppliquerFiltreCommandProperty
    public ViewCommand AppliquerFiltreCommand
    {
        get { return GetValue(AppliquerFiltreCommandProperty); }
    }

    /// <summary>
    /// Routes the command to the instance method, which can also be called directly or through
    /// AppliquerFiltreCommand.
    /// </summary>
    private static void AppliquerFiltreCommandProperty_Execute(Object sender, ViewCommandExecutedEventArgs<ConsultationTamponReleveBancaireModule> e)
    {
        e.EntityView.AppliquerFiltre();
    }

    /// <summary>
    /// The range is checked again here because the Changing handlers only cover UI edits. When it
    /// is invalid, nothing is reloaded and the banner stays. This reloads the list but does not
    /// recount, so MessageTotalLignesTampon keeps its last value.
    /// </summary>
    public void AppliquerFiltre()
    {
        BusinessResult brFiltre = new();
        // Contrôle DateDebut
        if (FiltreDateDebut.CompareTo(FiltreDateFin) > 0)
        {
            // The error kind and resource key used here differ from the ones in the Changing
            // handlers.
            brFiltre.AddError(Compta.Common.BusinessErrorKindsCompta.Contrats.DateDebutSuperieurDateFin, "ComptaGenerale.Contrat.ContratsErrors.DateDebutSuperieurDateFin");
        }

        if (CheckBusinessResult(brFiltre))
        {
            ChargementDonnees();

            AnnulerNotificationFiltreEnModification();
            // Raised last, so subscribers see the reloaded list and the cleared banner.
            OnFilterApplied();
        }
    }
    #endregion

    #region EffacerFiltreCommandProperty
    public ViewCommand EffacerFiltreCommand
    {
        get { return GetValue(EffacerFiltreCommandProperty); }
    }

    /// <summary>
    /// InitialiserFiltreParDefaut clears the banner, so it is shown again at once. The reset filter
    /// is not applied until the user applies it.
    /// </summary>
    private static void EffacerFiltreCommandProperty_Execute(Object sender, ViewCommandExecutedEventArgs<ConsultationTamponReleveBancaireModule> e)
    {
        e.EntityView.InitialiserFiltreParDefaut();
        e.EntityView.AfficherNotificationFiltreEnModification();
    }
    #endregion

    #region RecopieDateDebutParF7CommandProperty
    public ViewCommand RecopieDateDebutParF7Command
    {
        get { return GetValue(RecopieDateDebutParF7CommandProperty); }
    }

    /// <summary>
    /// Acts only when the parameter equals "DateFin". The end date then takes the start date, and
    /// the Changed handler raises the banner.
    /// </summary>
    private static void RecopieDateDebutParF7CommandProperty_Execute(Object sender, ViewCommandExecutedEventArgs<ConsultationTamponReleveBancaireModule> e)
    {
        if (Equals(e.Parameter, "DateFin"))
        {
            e.EntityView.FiltreDateFin = e.EntityView.FiltreDateDebut;
        }
    }
    #endregion

    #region BandeauInformationDisplayModeProperty
    /// <summary>
    /// The Information value serves as the "filter changed, not applied" state, driven by the two
    /// methods below.
    /// </summary>
    public DataInformationBlockDisplayMode BandeauInformationDisplayMode
    {
        get { return GetValue(BandeauInformationDisplayModeProperty); }
        set { SetValue(BandeauInformationDisplayModeProperty, value); }
    }

    /// <summary>
    /// The Information display mode is used as the "filter changed, not applied" banner. The check avoids
    /// setting the same value twice.
    /// </summary>
    public void AfficherNotificationFiltreEnModification()
    {
        if (BandeauInformationDisplayMode != DataInformationBlockDisplayMode.Information)
        {
            BandeauInformationDisplayMode = DataInformationBlockDisplayMode.Information;
        }
    }

    public void AnnulerNotificationFiltreEnModification()
    {
        // Only the Information mode is cleared, so any other display mode set elsewhere stays as it is.
        if (BandeauInformationDisplayMode == DataInformationBlockDisplayMode.Information)
        {
            BandeauInformationDisplayMode = DataInformationBlockDisplayMode.None;
        }
    }
    #endregion

    #region PurgerTamponCommandProperty
    public ViewCommand PurgerTamponCommand
    {
        get { return GetValue(PurgerTamponCommandProperty); }
    }

    /// <summary>
    /// The limit date is today minus 90 days. It is shown in the confirmation and passed to the
    /// purge service, so both use the same value.
    /// </summary>
    private static void PurgerTamponCommandProperty_Execute(Object sender, ViewCommandExecutedEventArgs<ConsultationTamponReleveBancaireModule> e)
    {
        DateTime dateLimite = DateTime.Today.AddDays(-90);
        if (Lanlavik.Windows.DialogBox.Confirm(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ConsultationTamponReleveBancaireForm.MessagePurge", CultureInfo.CurrentUICulture, dateLimite.ToShortDateString())) == MessageBoxResult.OK)
        {
            // Pending edits are resolved before purging. If the user cancels or the save fails, no
            // purge happens and no reload is done.
            if (e.EntityView.EstEtatStable())
            {
                try
                {
                    // The wait status is turned on here, while the reload in finally follows.
                    Lanlavik.Wait.ShowWaitStatus();
                    // The domain comes from the default UI context, not from the filter, so the
                    // purge is not limited by the displayed filter criteria.
                    e.EntityView.CheckBusinessResult(ServiceProviderHelper<IConsultationTamponReleveBancaireService>.Instance.EpurerTamponOperationReleveBancaire(UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine, dateLimite));
                }
                finally
                {
                    // The reload runs even if the service call throws, so the list and the counts
                    // reflect the buffer after the attempt.
                    e.EntityView.Manager.LoadExecutedDefault(e.EntityView);
                }
            }
        }
    }

    /// <summary>
    /// Returns true when nothing is being edited. While editing, Yes returns the save result,
    /// Cancel returns false, and No cancels the edits and returns true. Any other answer leaves
    /// true.
    /// </summary>
    private Boolean EstEtatStable()
    {
        var estEtatStable = true;

        if (IsEditing)
        {
            MessageBoxResult alerteActivationEdition = DialogBox.ShowMessage(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ConsultationTamponReleveBancaireForm.MessageChgtEnCours", CultureInfo.CurrentUICulture),
                                                                         MessageBoxButton.YesNoCancel);
            if (alerteActivationEdition == MessageBoxResult.Yes)
            {
                estEtatStable = Manager.SaveExecutedDefault(this); // On tente l'enregistrement au cas où l'utilisateur répond "Oui"
            }
            else if (alerteActivationEdition == MessageBoxResult.Cancel)
            {
                estEtatStable = false; // On ne fait rien au cas où il répond "Annuler"
            }
            else if (alerteActivationEdition == MessageBoxResult.No)
            {
                Manager.CancelExecutedDefault(this);
                estEtatStable = true;
            }

        }

        return estEtatStable;
    }
    #endregion

    #region RelancerTransfertVersDossiersCommandProperty
    public ViewCommand RelancerTransfertVersDossiersCommand
    {
        get { return GetValue(RelancerTransfertVersDossiersCommandProperty); }
    }

    /// <summary>
    /// The sequence is: confirm, find the publication directory, run the relaunch, check its
    /// result, show the outcome message, then reapply the filter to refresh the list.
    /// </summary>
    private static void RelancerTransfertVersDossiersCommandProperty_Execute(Object sender, ViewCommandExecutedEventArgs<ConsultationTamponReleveBancaireModule> e)
    {
        if (Equals(Lanlavik.Windows.DialogBox.Confirm(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ConsultationTamponReleveBancaireForm.MessageRelance", CultureInfo.CurrentUICulture)), MessageBoxResult.OK))
        {
            Lanlavik.Wait.EnableWaitStatus();

            // Returns an empty string if the parameters fail to load. The relaunch still runs with
            // that value.
            var repertoirePublication = RecupererRepertoirePublication(e);

            BusinessResult<TreatmentState> brPilotage = PiloterRelanceTraitementTamponMultiReleves(repertoirePublication, EchangeCollaboratifDebugHelper.ModeTraceActif);
            e.EntityView.CheckBusinessResult(brPilotage);

            Lanlavik.Wait.DisableWaitStatus();

            // The message follows the combined state even when CheckBusinessResult reported
            // errors.
            AfficherMessageFinTraitement(brPilotage.Value);
            // Going through the command reuses AppliquerFiltre, which revalidates the dates,
            // reloads the list, clears the banner and raises FilterApplied.
            e.EntityView.AppliquerFiltreCommand.Execute(null);
        }
    }

    /// <summary>
    /// Success and Warning get their own key. Error and any unlisted state fall through to the KO
    /// key.
    /// </summary>
    private static void AfficherMessageFinTraitement(TreatmentState etatRapportTraitement)
    {
        String nomResourceMessage = String.Empty;
        switch (etatRapportTraitement)
        {
            case TreatmentState.Success:
                nomResourceMessage = "ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ImportReleveBancaireTampon.MessageRelanceTransfertOK";
                break;
            case TreatmentState.Warning:
                nomResourceMessage = "ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ImportReleveBancaireTampon.MessageRelanceAvertissement";
                break;
            case TreatmentState.Error:
            default:
                nomResourceMessage = "ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ImportReleveBancaireTampon.MessageRelanceTransfertKO";
                break;
        }
        Lanlavik.Windows.DialogBox.ShowInformation(nomResourceMessage);
    }

    /// <summary>
    /// Both states start at Success, and only one of them can change. If preparation succeeds, the
    /// distribution state replaces the global one. If it fails, the second state becomes Error and
    /// only the result of saving the failure report is merged, not the preparation errors
    /// themselves. DeterminerEtatGlobal then combines the pair, for example [Success, Error] after
    /// a failed preparation.
    /// </summary>
    public static BusinessResult<TreatmentState> PiloterRelanceTraitementTamponMultiReleves(String repertoirePublication, Boolean estModeTraceDebugSynchroActif)
    {
        BusinessResult<TreatmentState> br = new();

        var gestionnaireEtatTraitementKOManuel = TreatmentState.Success;
        var gestionnaireEtatTraitementGlobal = TreatmentState.Success;

        var brPreparationRelevesBancaire = PreparerRelevesBancairesAvantRepartition();

        if (brPreparationRelevesBancaire.IsSuccess)
        {
            br.Merge(brPreparationRelevesBancaire);

            BusinessResult<TreatmentState> brRepartirRelevesBancaires = RepartirRelevesBancaires(repertoirePublication, estModeTraceDebugSynchroActif);
            gestionnaireEtatTraitementGlobal = brRepartirRelevesBancaires.Value;
            br.Merge(brRepartirRelevesBancaires);
        }
        else
        {
            gestionnaireEtatTraitementKOManuel = TreatmentState.Error;
            BusinessResult brEnregistrementErreurRapport = EnregistrerRapportPreparationRelevesBancaire(brPreparationRelevesBancaire);
            br.Merge(brEnregistrementErreurRapport);
        }

        var listeEtatTraitemetGlobaux = new List<TreatmentState> { gestionnaireEtatTraitementGlobal, gestionnaireEtatTraitementKOManuel };
        br.Value = GestionnaireEtatTraitementReleveBancaireRules.DeterminerEtatGlobal(listeEtatTraitemetGlobaux);
        return br;
    }

    /// <summary>
    /// Records the preparation result as a report, under the current collaborator code and a
    /// localized title.
    /// </summary>
    private static BusinessResult EnregistrerRapportPreparationRelevesBancaire(BusinessResult brPreparationRelevesBancaire)
    {
        return ServiceProviderHelper<IReleveBancaireFournisseurService>.Instance.CreerRapportSelonBrEtEnregistrer(brPreparationRelevesBancaire,
                                                                                                                   UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur,
                                                                                                                   ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ImportReleveBancaireTampon.TitreRapportRelanceTransfertRelevesBancaire"));
    }

    /// <summary>
    /// Runs three distribution steps in order: autonomous buffers, collaborative folders and client
    /// teams. No step is skipped when an earlier one fails. Each result is merged, its state is
    /// collected and the three states are combined.
    /// </summary>
    private static BusinessResult<TreatmentState> RepartirRelevesBancaires(String repertoirePublication, Boolean estModeTraceDebugSynchroActif)
    {
        var br = new BusinessResult<TreatmentState>();

        var codeCollaborateur = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur;

        // A new Guid is generated for each call and passed to the service along with the trace
        // mode.
        var brIntegrationTamponAutonomes = ServiceProviderHelper<IReleveBancaireFournisseurService>.Instance.TraiterRelevePourDossierCollaboratif(Guid.NewGuid(), estModeTraceDebugSynchroActif);
        br.Merge(brIntegrationTamponAutonomes);
        var gestionnaireEtatTraitementAutonome = brIntegrationTamponAutonomes.Value;

        var brIntegrationReleveTamponVersDossier = TraiterIntegrationReleveTamponVersDossier(codeCollaborateur);
        br.Merge(brIntegrationReleveTamponVersDossier);
        var gestionnaireEtatTraitementDossiersCollab = brIntegrationReleveTamponVersDossier.Value;

        var brRepartitionReleveVersClientEquipes = ServiceProviderHelper<IReleveBancaireFournisseurService>.Instance.TraiterRelevePourClientEquipe(repertoirePublication, codeCollaborateur);
        br.Merge(brRepartitionReleveVersClientEquipes);
        // The client-team result carries its state in Value.Etat rather than directly in Value.
        var gestionnaireEtatTraitementClientEquipes = brRepartitionReleveVersClientEquipes.Value.Etat;

        var gestionnairesEtatTraitement = new List<TreatmentState>
        {
            gestionnaireEtatTraitementAutonome,
            gestionnaireEtatTraitementDossiersCollab,
            gestionnaireEtatTraitementClientEquipes
        };

        br.Value = GestionnaireEtatTraitementReleveBancaireRules.DeterminerEtatGlobal(gestionnairesEtatTraitement);

        return br;
    }

    /// <summary>
    /// The statement-state assignment runs only if associating statements with folders succeeded.
    /// Its result is merged into the first, so the returned result carries both.
    /// </summary>
    private static BusinessResult PreparerRelevesBancairesAvantRepartition()
    {
        BusinessResult brAssociationReleveDossier = ServiceProviderHelper<IReleveBancaireTamponService>.Instance.AssocierRelevesAuxDossiers(null, null);

        if (brAssociationReleveDossier.IsSuccess)
        {
            brAssociationReleveDossier.Merge(ServiceProviderHelper<IReleveBancaireTamponService>.Instance.AffecterEtatOperationReleveBancaireTampon());
        }

        return brAssociationReleveDossier;
    }

    /// <summary>
    /// The state defaults to Success, so an empty id list yields Success with no report. Otherwise
    /// one frontal id is shared by every statement and by the closing report, whose value becomes
    /// the state.
    /// </summary>
    private static BusinessResult<TreatmentState> TraiterIntegrationReleveTamponVersDossier(String codeCollaborateur)
    {
        var br = new BusinessResult<TreatmentState> { Value = TreatmentState.Success };

        var serviceClient = ServiceProviderHelper<IReleveBancaireStreamingService>.Instance;

        try
        {
            // The using block disposes the stream before finally releases the streaming client,
            // even when an exception is thrown.
            using (var streamResponse = serviceClient.ChargerEtNettoyerListeReleveBancaireIdTamponDossierATraiter())
            {
                br.Merge(streamResponse.Br);

                if (br.IsSuccess)
                {
                    var brListeIdReleveSerializee = ReleveBancaireTamponRules.DeserialiserSousListeIdReleve(streamResponse.Stream);
                    br.Merge(brListeIdReleveSerializee);

                    if (br.IsSuccess && brListeIdReleveSerializee.Value.IsNotNullOrEmpty())
                    {
                        var frontalId = Guid.NewGuid();

                        // The loop goes on after a failing statement, and every error builds up in
                        // br.
                        foreach (var idReleveTampon in brListeIdReleveSerializee.Value)
                        {
                            br.Merge(ServiceProviderHelper<IReleveBancaireFournisseurService>.Instance.ChargerEtTraiterIntegrationReleveTamponVersDossier(frontalId, codeCollaborateur, idReleveTampon));
                        }

                        var brCloturerRapport = ServiceProviderHelper<IReleveBancaireFournisseurService>.Instance.CloturerRapportTraitementAvecEtatParDefaut(frontalId, TreatmentState.Success);
                        br.Merge(brCloturerRapport);
                        br.Value = brCloturerRapport.Value;
                    }
                }

                return br;
            }
        }
        finally
        {
            ServiceStreamingHelper.LibererServiceStreaming(serviceClient);
        }
    }

    /// <summary>
    /// Uses the configured directory. When it is empty, it falls back to a path under the parent of
    /// the database location: for example, a database name of C:\Data\Base\X gives
    /// C:\Data\Base\Sauve\Banques\Repertoire\PublicationClientEquipe. If the parameters fail to
    /// load, it returns an empty string.
    /// </summary>
    private static String RecupererRepertoirePublication(ViewCommandExecutedEventArgs<ConsultationTamponReleveBancaireModule> e)
    {
        var repertoirePublication = String.Empty;

        BusinessResult<ParamRelevesBancairesAutomatiques> brParametrageReleveBancaire = ServiceProviderHelper<IParamReleveBancaireService>.Instance.ChargerParamReleveBancaireAutomatique();
        if (e.EntityView.CheckBusinessResult(brParametrageReleveBancaire))
        {
            repertoirePublication = brParametrageReleveBancaire.Value.RepertoirePublication;
            if (repertoirePublication.IsNullOrEmpty())
            {
                repertoirePublication = Path.Combine(new DirectoryInfo(ClientContext.Current.DataBaseName).Parent.FullName, @"Sauve\Banques\Repertoire\PublicationClientEquipe");
            }
        }

        return repertoirePublication;
    }
    #endregion

    #region ImprimerListeReleveBancaireEnAttenteCommandProperty
    public ViewCommand ImprimerListeReleveBancaireEnAttenteCommand
    {
        get { return GetValue(ImprimerListeReleveBancaireEnAttenteCommandProperty); }
    }

    private static void ImprimerListeReleveBancaireEnAttenteCommandProperty_Execute(Object sender, ViewCommandExecutedEventArgs<ConsultationTamponReleveBancaireModule> e)
    {
        // The grid comes from the command parameter. The as cast yields null when the parameter is
        // not an ExtendedDataGrid.
        new ExtendedDataGridReportManager((e.Parameter as ExtendedDataGrid)).ShowDialog();
    }
    #endregion

    #region FiltreDateDebutProperty
    public DateTime FiltreDateDebut
    {
        get { return GetValue(FiltreDateDebutProperty); }
        set { SetValue(FiltreDateDebutProperty, value); }
    }
    #endregion

    #region FiltreDateFinProperty
    public DateTime FiltreDateFin
    {
        get { return GetValue(FiltreDateFinProperty); }
        set { SetValue(FiltreDateFinProperty, value); }
    }
    #endregion

    #region FiltreAffectationProperty
    public TypeAffectationCompteBancaireTampon FiltreAffectation
    {
        get { return GetValue(FiltreAffectationProperty); }
        set { SetValue(FiltreAffectationProperty, value); }
    }
    #endregion

    #region LigneRejeterProperty
    public TypeEtatReleveBancaireTampon LigneRejeter
    {
        get { return GetValue(LigneRejeterProperty); }
        set { SetValue(LigneRejeterProperty, value); }
    }
    #endregion

    #region FiltreReplieProperty
    /// <summary>
    /// The label depends on these three properties. It is empty when the filter panel is expanded,
    /// and otherwise built from the two dates.
    /// </summary>
    [DependOn("FiltreReplie")]
    [DependOn("FiltreDateFin")]
    [DependOn("FiltreDateDebut")]
    public String LibelleFiltreReplie
    {
        get
        {
            return FiltreReplie ? ReleveBancaireTamponUIRules.ConstruireLibelleFiltreReplie(FiltreDateDebut, FiltreDateFin) : "";
        }
    }

    public Boolean FiltreReplie
    {
        get { return GetValue(FiltreReplieProperty); }
        set { SetValue(FiltreReplieProperty, value); }
    }
    #endregion

    #region Liens d'aides formulaires
    /* ------ AIDE EN LIGNE ------------------------------------------------------------------ */
    public static String LienAideEnLigne
    {
        // The help address is built from this key by the shared help rules.
        get { return Compta.Common.Transverses.AideEnLigneRules.ConstruireAdresseVersionnee("Admin_ReleveBancaireAttente_Url"); }
    }
    #endregion

    /// <summary>
    /// Read-only for the view. Only CalculerNombreLignesTampon sets the field, after a successful
    /// count.
    /// </summary>
    public String MessageTotalLignesTampon
    {
        get { return _messageTotalLignesTampon; }
    }
}

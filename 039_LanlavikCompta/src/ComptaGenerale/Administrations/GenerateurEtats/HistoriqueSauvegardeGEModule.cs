/*
 * Shows a filterable list of HistoSvgGE history entries fetched from IDiffusionGEService, and
 * fills in the detail of whichever entry becomes current. The constructor routes changes on four
 * filter fields to the inherited ValeurFiltreProperty_Changed handler and selection changes to
 * ChargerEtCompleterHistorique. ChargerDonneesInterne fetches the list only when at least one of
 * the two display flags is set. Selecting an entry triggers a second service call whose results
 * fill the entry and drive the four visibility properties. The static commands open an entry,
 * delete its parameters for a chosen perimeter, show its treatment report, and commit and apply
 * the filter.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Modules;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues.Constantes;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Treatment;
using Lanlavik.Progiciel.Windows.Controls.Treatment;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using System.Reflection;
using System.Runtime.Serialization;
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    public class HistoriqueSauvegardeGEModule : COListAvecFiltreModule<HistoSvgGE, HistoSvgGEView, FiltreHistoSvgGE, FiltreHistoSvgGEView>
    {
        #region Propriétés internes

        /// <summary>
        /// Starts Collapsed and is changed only in OnInitialized. SupprimerBoutonVisibilite returns
        /// it without raising any change notification in this class.
        /// </summary>
        private Visibility _supprimerBoutonVisibilite = Visibility.Collapsed;

        #endregion Propriétés internes

        #region Déclarations des propriétés

        /// <summary>
        /// Propriété de visibilité du bloc des états.
        /// </summary>
        public static readonly ViewValueProperty<HistoriqueSauvegardeGEModule, Visibility> VisibiliteEtatProperty =
            new ViewValueProperty<HistoriqueSauvegardeGEModule, Visibility>("VisibiliteEtat", Visibility.Visible);

        /// <summary>
        /// Propriété de visibilité du bloc des formes.
        /// </summary>
        public static readonly ViewValueProperty<HistoriqueSauvegardeGEModule, Visibility> VisibiliteFormeProperty =
            new ViewValueProperty<HistoriqueSauvegardeGEModule, Visibility>("VisibiliteForme", Visibility.Visible);

        /// <summary>
        /// Propriété de visibilité du control UIControlEtatForme.
        /// </summary>
        public static readonly ViewValueProperty<HistoriqueSauvegardeGEModule, Visibility> VisibiliteUIControlEtatFormeProperty =
            new ViewValueProperty<HistoriqueSauvegardeGEModule, Visibility>("VisibiliteUIControlEtatForme", Visibility.Visible);

        /// <summary>
        /// Propriété de visibilité du control DetailHisto.
        /// </summary>
        public static readonly ViewValueProperty<HistoriqueSauvegardeGEModule, Visibility> VisibiliteDetailHistoProperty =
            new ViewValueProperty<HistoriqueSauvegardeGEModule, Visibility>("VisibiliteDetailHisto", Visibility.Visible);

        #endregion Déclarations des propriétés

        #region Propriétés publiques

        /// <summary>
        /// Visibilité du bloc des états du module d'historique de sauvegardes.
        /// </summary>
        public Visibility VisibiliteEtat
        {
            // Stored through the view-property system with a default of Visible.
            // ChargerEtCompleterHistorique collapses it when the loaded entry has an empty state
            // list.
            get { return GetValue(VisibiliteEtatProperty); }
            set { SetValue(VisibiliteEtatProperty, value); }
        }

        /// <summary>
        /// Visibilité du bloc des formes du module d'historique de sauvegardes.
        /// </summary>
        public Visibility VisibiliteForme
        {
            // Default Visible. ChargerEtCompleterHistorique collapses it when the loaded entry's
            // form list is empty, and leaves it unchanged when that list is null.
            get { return GetValue(VisibiliteFormeProperty); }
            set { SetValue(VisibiliteFormeProperty, value); }
        }

        /// <summary>
        /// Visibilité du control UIControlEtatForme du module d'historique de sauvegardes.
        /// </summary>
        public Visibility VisibiliteUIControlEtatForme
        {
            // Derived from the two flags above. It is Collapsed only when both the state and form
            // blocks are Collapsed.
            get { return GetValue(VisibiliteUIControlEtatFormeProperty); }
            set { SetValue(VisibiliteUIControlEtatFormeProperty, value); }
        }

        /// <summary>
        /// Visibilité du control DetailHisto du module d'historique de sauvegardes.
        /// </summary>
        public Visibility VisibiliteDetailHisto
        {
            // Set by ChargerDonneesInterne: Visible when the loaded list has at least one entry,
            // and Collapsed when the list is empty or no fetch was made.
            get { return GetValue(VisibiliteDetailHistoProperty); }
            set { SetValue(VisibiliteDetailHistoProperty, value); }
        }

        /// <summary>
        /// Gets supprimer bouton visibilite.
        /// </summary>
        /// <value>Supprimer bouton visibilite.</value>
        public Visibility SupprimerBoutonVisibilite { get { return _supprimerBoutonVisibilite; } }
        #endregion Propriétés publiques

        /// <summary>
        /// Initializes a new instance of the <see cref="HistoriqueSauvegardeGEModule"/> class.
        /// </summary>
        public HistoriqueSauvegardeGEModule()
        {
            // Each filter field is hooked with the type argument matching its value type:
            // Nullable<Boolean> for the two display flags and Nullable<DateTime> for the date
            // bounds.
            FiltreHistoSvgGEView.AfficherRemonteeSauvegardeProperty.Changed += ValeurFiltreProperty_Changed<Nullable<Boolean>>;
            FiltreHistoSvgGEView.AfficherSauvegardeProperty.Changed += ValeurFiltreProperty_Changed<Nullable<Boolean>>;
            FiltreHistoSvgGEView.DateDebutProperty.Changed += ValeurFiltreProperty_Changed<Nullable<DateTime>>;
            FiltreHistoSvgGEView.DateFinProperty.Changed += ValeurFiltreProperty_Changed<Nullable<DateTime>>;
            // Selection changes in the list drive the detail loading, so every newly current entry
            // is completed from the service.
            CurrentItemsProperty.CurrentItemChange += CurrentItemsProperty_CurrentItemChange;
        }

        #region Methodes de ViewBase
        /// <summary>
        /// Cette méthode n'est pas à utiliser directement. Elle est redéfinie afin de fournir le mécanisme
        /// d'implémentation du chargement de données. Elle est utilisée par <see cref="Lanlavik.Windows.Data.ViewBase.LoadData" />.
        /// </summary>
        /// <remarks>
        /// C'est l'application qui décide des conditions de chargement des données dans l'implémentation.
        /// L'appel de cette méthode peut entraîner une erreur si l'utilisateur n'a pas les permissions nécessaires.
        /// Le chargement des données peut se faire de manière synchrone ou asynchrone ; si le chargement est
        /// asynchrone, vous devez appeler <see cref="Lanlavik.Windows.Data.ViewBase.EndLoadData" /> dans votre implémentation
        /// pour terminer le traitement du chargement de données, avant de rendre le contrôle à l'utilisateur.
        /// </remarks>
        protected override void ChargerDonneesInterne()
        {
            // When both display flags are false, no service call is made. An empty list is loaded
            // instead and the detail panel is hidden, so the view never shows stale entries from
            // an earlier filter.
            if (Filtres.UpdatingEntity.AfficherRemonteeSauvegarde || Filtres.UpdatingEntity.AfficherSauvegarde)
            {
                // The finally block turns the wait status off even if the service call throws.
                Wait.EnableWaitStatus();
                try
                {
                    var resultat = ServiceProviderHelper<IDiffusionGEService>.Instance.ChargerListeHistoSvgGE(Filtres.UpdatingEntity);
                    // On a failed business result, or a null Value, the current list and
                    // VisibiliteDetailHisto are left exactly as they were.
                    if (CheckBusinessResult(resultat))
                    {
                        if (resultat.Value != null)
                        {
                            CurrentEntities.LoadFrom(resultat.Value);
                            if (resultat.Value.HasElement())
                            {
                                // Selects the first entry so the detail panel made visible next
                                // has an entry to show. Selection changes reach
                                // ChargerEtCompleterHistorique through the handler hooked in the
                                // constructor.
                                CurrentItems.MoveCurrentToFirst();
                                this.VisibiliteDetailHisto = Visibility.Visible;
                            }
                            else
                            {
                                this.VisibiliteDetailHisto = Visibility.Collapsed;
                            }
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
                CurrentEntities.LoadFrom(new List<HistoSvgGE>());
                this.VisibiliteDetailHisto = Visibility.Collapsed;
            }

        }
        #endregion Méthodes de ViewBase

        #region Méthodes de COFiltreModule

        /// <summary>
        /// Types de messages de notification écoutés par le module.
        /// </summary>
        protected override TypeMessageNotification TypesMessageAEcouter
        {
            // Returns the zero value of the TypeMessageNotification enumeration.
            get { return default(TypeMessageNotification); }
        }

        /// <summary>
        /// Supplies the filter entity. Its initial contents come from
        /// DiffusionUIRules.DonnerFiltreHistoSvgGEParDefaut, so the starting values of the display
        /// flags and dates are decided there.
        /// </summary>
        protected override FiltreHistoSvgGE CreerFiltreEntity()
        {
            return DiffusionUIRules.DonnerFiltreHistoSvgGEParDefaut();
        }

        /// <summary>
        /// Window code constant that identifies this view to the base module.
        /// </summary>
        protected override string ObtenirCodeFenetre()
        {
            return CstVueCodeFenetre.HistoriqueSauvegardeGE;
        }

        #endregion

        #region OuvrirCommeSvgCouranteCommandProperty

        /// <summary>
        /// Déclaration de la commande ouvrir comme svg courante.
        /// </summary>
        public static readonly ViewCommandProperty<HistoriqueSauvegardeGEModule> OuvrirCommeSvgCouranteCommandProperty =
            new ViewCommandProperty<HistoriqueSauvegardeGEModule>("OuvrirCommeSvgCouranteCommand", OuvrirCommeSvgCouranteCommandProperty_Execute, OuvrirCommeSvgCouranteCommandProperty_CanExecute);

        /// <summary>
        /// Gets the ViewCommand ouvrir comme svg courante command.
        /// </summary>
        public ViewCommand OuvrirCommeSvgCouranteCommand
        {
            get { return this.GetValue<ViewCommand>(OuvrirCommeSvgCouranteCommandProperty); }
        }

        /// <summary>
        /// Enabled only when the list view exists and has a current entry, which the Execute
        /// handler relies on when it dereferences CurrentItem.
        /// </summary>
        private static void OuvrirCommeSvgCouranteCommandProperty_CanExecute(Object sender, ViewCommandCanExecuteEventArgs<HistoriqueSauvegardeGEModule> e)
        {
            e.CanExecute = e.EntityView.CurrentItems != null && e.EntityView.CurrentItems.CurrentItem != null;
        }

        private static void OuvrirCommeSvgCouranteCommandProperty_Execute(Object sender, ViewCommandExecutedEventArgs<HistoriqueSauvegardeGEModule> e)
        {
            // Passes the current entry's UpdatingEntity to the SauvegardeGEFormProxy window.
            // CanExecute guarantees a current item here.
            UIFormProxy<SauvegardeGEFormProxy>.Instance
                .AfficherFenetreSauvegardeGE(e.EntityView.CurrentItems.CurrentItem.UpdatingEntity);
        }

        #endregion
        #region SupprimerParametresCommandProperty

        /// <summary>
        /// Déclaration de la commande supprimer paramètres.
        /// </summary>
        public static readonly ViewCommandProperty<HistoriqueSauvegardeGEModule> SupprimerParametresCommandProperty =
            new ViewCommandProperty<HistoriqueSauvegardeGEModule>("SupprimerParametresCommand", SupprimerParametresCommandProperty_Execute, SupprimerParametresCommandProperty_CanExecute);

        /// <summary>
        /// Gets the ViewCommand supprimer parametres command.
        /// </summary>
        public ViewCommand SupprimerParametresCommand
        {
            get { return this.GetValue<ViewCommand>(SupprimerParametresCommandProperty); }
        }

        private static void SupprimerParametresCommandProperty_CanExecute(Object sender, ViewCommandCanExecuteEventArgs<HistoriqueSauvegardeGEModule> e)
        {
            // Same guard as the open command: Execute dereferences CurrentItem without further
            // checks.
            e.CanExecute = e.EntityView.CurrentItems != null && e.EntityView.CurrentItems.CurrentItem != null;
        }

        private static void SupprimerParametresCommandProperty_Execute(Object sender, ViewCommandExecutedEventArgs<HistoriqueSauvegardeGEModule> e)
        {
            // The perimeter ids offered to the user are computed from the current entry by
            // DiffusionGERules.
            List<Guid> listeIdPerimetre = DiffusionGERules.RecupererListePerimetreId(e.EntityView.CurrentItems.CurrentItem.UpdatingEntity);
            Guid idPerimetre = UIFormProxy<SupprimerParamHistoriqueFormProxy>.Instance.AfficherFenetre(listeIdPerimetre);
            // An empty or null Guid from the dialog is treated as a cancel, and nothing further
            // happens.
            if (!GuidHelper.IsNullOrEmpty(idPerimetre))
            {
                // The perimeter is fetched only to obtain its label for the confirmation message.
                // A failed result, a null value or a blank label ends the command silently, apart
                // from what CheckBusinessResult reports.
                var resultVuePerimetre = e.EntityView.InstanceFor<VuePerimetreDataProvider>(VuePerimetreDataProvider.DataProviderDescription)
                    .ObtenirPerimetreParId(idPerimetre);
                if (e.EntityView.CheckBusinessResult(resultVuePerimetre) && resultVuePerimetre.Value != null && !String.IsNullOrWhiteSpace(resultVuePerimetre.Value.Libelle))
                {
                    // The label is inserted into the localized confirmation text. Any answer other
                    // than Yes leaves the parameters untouched.
                    MessageBoxResult rep = DialogBox.ShowMessage(ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.HistoriqueSauvegardeGEForm.ConfirmationSuppression", resultVuePerimetre.Value.Libelle), MessageBoxButton.YesNo);
                    if (rep == MessageBoxResult.Yes)
                    {
                        //suppression des paramètres de l'historique pour le périmètre
                        BusinessResult resutlatSuppression = ServiceProviderHelper<IDiffusionGEService>.Instance.SupprimerParametresHistoSvgGE(ClientContext.Current.DomainId, e.EntityView.CurrentItems.CurrentItem.Id, idPerimetre);
                        // Only after a successful deletion is the entry reloaded from the service
                        // and refreshed, so the detail reflects the server state.
                        if (e.EntityView.CheckBusinessResult(resutlatSuppression))
                        {
                            // Re-runs the same detail loading used on selection change, which also
                            // recomputes the state and form visibilities.
                            e.EntityView.ChargerEtCompleterHistorique(e.EntityView.CurrentItems.CurrentItem);
                            e.EntityView.CurrentItems.CurrentItem.Refresh();
                        }
                    }
                }
            }
        }

        #endregion

        #region ConsulterRapportCommandProperty

        /// <summary>
        /// Déclaration de la commande consulter rapport.
        /// </summary>
        public static readonly ViewCommandProperty<HistoriqueSauvegardeGEModule> ConsulterRapportCommandProperty =
            new ViewCommandProperty<HistoriqueSauvegardeGEModule>("ConsulterRapportCommand", ConsulterRapportCommandProperty_Execute, ConsulterRapportCommandProperty_CanExecute);

        /// <summary>
        /// Gets the ViewCommand consulter rapport command.
        /// </summary>
        public ViewCommand ConsulterRapportCommand
        {
            get { return this.GetValue<ViewCommand>(ConsulterRapportCommandProperty); }
        }

        private static void ConsulterRapportCommandProperty_CanExecute(Object sender, ViewCommandCanExecuteEventArgs<HistoriqueSauvegardeGEModule> e)
        {
            // Also requires a non-empty IdRapport. That value may only be filled in after
            // ChargerEtCompleterHistorique has completed the current entry.
            e.CanExecute = e.EntityView.CurrentItems != null && e.EntityView.CurrentItems.CurrentItem != null
                && !GuidHelper.IsNullOrEmpty(e.EntityView.CurrentItems.CurrentItem.IdRapport);
        }

        private static void ConsulterRapportCommandProperty_Execute(Object sender, ViewCommandExecutedEventArgs<HistoriqueSauvegardeGEModule> e)
        {
            // Builds a single-report request from several values. These are the entry's report id,
            // the current domain and the version of the executing assembly. The treatment type id
            // is also included: TypeSauvegarde is mapped to a treatment-type enum value, whose
            // numeric value is cast to short.
            TreatmentReport treatmentReport = new TreatmentReport();
            treatmentReport.Id = e.EntityView.CurrentItems.CurrentItem.IdRapport;
            treatmentReport.DomainId = ClientContext.Current.DomainId;
            treatmentReport.TreatmentType = new TreatmentType() { Id = (short)EnumHelper.GetNumericValue(DiffusionGERules.TypeSvgGEVersEnumTreatmentType(e.EntityView.CurrentItems.CurrentItem.TypeSauvegarde)) };
            treatmentReport.VersionApplication = Assembly.GetExecutingAssembly().GetName().Version.ToString();

            TreatmentReportParameters requestObject = new TreatmentReportParameters();
            requestObject.TreatmentReports = new List<TreatmentReport>();
            requestObject.TreatmentReports.Add(treatmentReport);

            // The service answers with a stream, which the using block disposes. The payload is
            // deserialized with DataContractSerializer before the business result in Br is
            // checked.
            using (StreamResponse result = ServiceProviderHelper<ITreatmentReportService>.Instance.Load(requestObject))
            {
                DataContractSerializer ser = new DataContractSerializer(typeof(TreatmentReportResponse));
                TreatmentReportResponse reponse = (TreatmentReportResponse)ser.ReadObject(result.Stream);
                BusinessResult resultat = result.Br;

                // The detail dialog opens only when the business result passes, at least one
                // report came back and the first report's Comment is not empty. Otherwise nothing
                // is shown.
                if (e.EntityView.CheckBusinessResult(resultat) && !reponse.TreatmentReports.IsNullOrEmpty() && !reponse.TreatmentReports[0].Comment.IsNullOrEmpty())
                {
                    // Only the first returned report is displayed, matching the single report
                    // placed in the request.
                    TreatmentDetailForm.ShowDialog(new TreatmentDetailParameters() { TreatmentReport = reponse.TreatmentReports[0] });
                }
            }
        }
        #endregion
        #region AppliquerFiltresCommandProperty

        /// <summary>
        /// Déclaration de la commande appliquer filtres.
        /// </summary>
        public static readonly ViewCommandProperty<HistoriqueSauvegardeGEModule> AppliquerFiltresCommandProperty =
            new ViewCommandProperty<HistoriqueSauvegardeGEModule>("AppliquerFiltresCommand", AppliquerFiltresCommandProperty_Execute);

        /// <summary>
        /// Gets the ViewCommand appliquer filtres command.
        /// </summary>
        public ViewCommand AppliquerFiltresCommand
        {
            get { return this.GetValue<ViewCommand>(AppliquerFiltresCommandProperty); }
        }

        private static void AppliquerFiltresCommandProperty_Execute(Object sender, ViewCommandExecutedEventArgs<HistoriqueSauvegardeGEModule> e)
        {
            // With no filter object, the command does nothing.
            if (e.EntityView.Filtres != null)
            {
                if (e.EntityView.Filtres.IsEditing)
                {
                    // While the filter is being edited, it is validated against the current
                    // culture. A failed validation keeps the edit open and skips reloading.
                    if (e.EntityView.Filtres.Validate(System.Globalization.CultureInfo.CurrentCulture))
                    {
                        // The edit is committed before AppliquerFiltre so the reload uses the
                        // validated values.
                        e.EntityView.Filtres.EndEdit();
                        e.EntityView.AppliquerFiltre();
                    }
                }
                else
                {
                    // When not editing, the current filter values are applied as they stand.
                    e.EntityView.AppliquerFiltre();
                }
            }
        }

        #endregion

        #region Methodes OnInitialized

        public override void OnInitialized()
        {
            // The base initialization runs first, then AppliquerFiltre performs the initial load
            // using the default filter.
            base.OnInitialized();
            AppliquerFiltre();
            // The delete button stays Collapsed unless TryIsEmployeeMachine returns true.
            if (ApplicationHelper.TryIsEmployeeMachine())//si machine employé, ajout du bouton supprimer
            {
                _supprimerBoutonVisibilite = Visibility.Visible;
            }
        }

        #endregion Methodes OnInitialized

        #region Méthodes internes


        /// <summary>
        /// Gère l'événement CurrentItemsProperty_CurrentItemChange
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void CurrentItemsProperty_CurrentItemChange(Object sender, CurrentItemChangeEventArgs<HistoSvgGEView> e)
        {
            // NewCurrentItem can be null when the selection is cleared.
            // ChargerEtCompleterHistorique then does nothing, and the visibilities keep their
            // previous values.
            ChargerEtCompleterHistorique(e.NewCurrentItem);
        }

        /// <summary>
        /// Chargement et complétion de l'historique
        /// </summary>
        /// <param name="historique">Historique</param>
        private void ChargerEtCompleterHistorique(HistoSvgGEView historique)
        {
            // A null entry exits without a service call, leaving every visibility property as it
            // was.
            if (historique != null)
            {
                Wait.EnableWaitStatus();
                try
                {
                    // Loads the full entry by domain id and entry id. The list rows are completed
                    // from this result rather than replaced.
                    BusinessResult<HistoSvgGE> resultat = ServiceProviderHelper<IDiffusionGEService>.Instance.ChargerHistoSvgGE(historique.DomaineId.Value, historique.Id);
                    // A failed result or null value leaves the entry and all visibilities
                    // unchanged, and the wait status is still cleared by finally.
                    if (CheckBusinessResult(resultat) && resultat.Value != null)
                    {
                        // The collaborator code and report id are only overwritten when the server
                        // returns a non-blank code or a non-empty Guid, so existing values are
                        // kept otherwise. They are written with SetValueWithoutEdit.
                        if (!String.IsNullOrWhiteSpace(resultat.Value.CodeColla))
                        {
                            historique.SetValueWithoutEdit<HistoSvgGEView, String>(HistoSvgGEView.CodeCollaProperty, resultat.Value.CodeColla);
                        }
                        if (!GuidHelper.IsNullOrEmpty(resultat.Value.IdRapport))
                        {
                            // Filling IdRapport here is what can enable the consult-report command
                            // for this entry.
                            historique.SetValueWithoutEdit<HistoSvgGEView, Guid>(HistoSvgGEView.IdRapportProperty, resultat.Value.IdRapport);
                        }
                        // Null and empty lists are treated differently. Null leaves VisibiliteEtat
                        // and the entry's list as they were for the previous entry. Empty
                        // collapses the block without touching the list. Non-empty shows it and
                        // copies the states.
                        if (resultat.Value.ListeEtat != null)
                        {
                            if (resultat.Value.ListeEtat.HasElement())
                            {
                                VisibiliteEtat = Visibility.Visible;
                                historique.SetValueWithoutEdit<HistoSvgGEView, HistoEtatSvgGE, HistoEtatSvgGEView, ListView<HistoEtatSvgGEView>>(HistoSvgGEView.ListeEtatProperty, resultat.Value.ListeEtat);
                            }
                            else
                            {
                                VisibiliteEtat = Visibility.Collapsed;
                            }
                        }
                        // Same rule as for the states: null changes nothing, empty collapses the
                        // form block, and non-empty shows it and copies the forms.
                        if (resultat.Value.ListeForme != null)
                        {
                            if (resultat.Value.ListeForme.HasElement())
                            {
                                VisibiliteForme = Visibility.Visible;
                                historique.SetValueWithoutEdit<HistoSvgGEView, HistoFormeSvgGE, HistoFormeSvgGEView, ListView<HistoFormeSvgGEView>>(HistoSvgGEView.ListeFormeProperty, resultat.Value.ListeForme);
                            }
                            else
                            {
                                VisibiliteForme = Visibility.Collapsed;
                            }
                        }

                        //Si la forme et l'état sont Collapsed, on masque entièrement le bloc UIControlEtatForme
                        VisibiliteUIControlEtatForme = (VisibiliteForme == Visibility.Collapsed && VisibiliteEtat == Visibility.Collapsed) ? Visibility.Collapsed : Visibility.Visible;

                        // Statut des versions
                        if (resultat.Value.ListeStatutVersion != null)
                        {
                            // Version statuses are copied whenever the list is not null, including
                            // when it is empty. No visibility depends on them.
                            historique.SetValueWithoutEdit<HistoSvgGEView, StatutVersion, PrimitiveView<StatutVersion>, IList<StatutVersion>>(HistoSvgGEView.ListeStatutVersionProperty, resultat.Value.ListeStatutVersion);
                        }
                    }
                }
                finally
                {
                    // Runs on success, failure or exception, so the wait status started above is
                    // always turned off.
                    Wait.DisableWaitStatus();
                }
            }
        }

        #endregion Méthodes internes

    }
}

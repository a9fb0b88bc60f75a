/*
 * Lists the bank accounts of dossiers in a read-only, filterable view and lets the user merge the
 * other accounts of the selected item's dossier into it. Each load first asks the service for a
 * count and refuses to go on above the cap. It then fetches the rows page by page, converts them
 * to UI entities and groups and sorts them by dossier description. The filter entity in
 * Filtres.UpdatingEntity is shared by the count call and the page calls. Applying the filter and
 * finishing a merge both start the same load again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.Licence;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Treatment;
using Lanlavik.Progiciel.Windows.Controls.Treatment;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.CFGIP.Common.Modules;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire
{
    public class ConsultationCompteBancaireModule : CFGIPListAvecFiltreModule<DossierCompteBancaireUI, DossierCompteBancaireUIView,
    FiltreDossierCompteBancaire, FiltreDossierCompteBancaireView>
    {
        #region Variables statiques
        /// <summary>
        /// Upper bound on the dossier count accepted by a load: a count of 2000 loads, while 2001
        /// turns into an error.
        /// </summary>
        private const int nombreMaxDossier = 2000;
        #endregion

        #region Constructeur

        /// <summary>
        /// The handlers are subscribed here so that every load and every newly created list view
        /// goes through this class.
        /// </summary>
        public ConsultationCompteBancaireModule() : base(new[] { UIModuleBaseOptions.ReadOnly })
        {
            Manager.LoadExecuted += Manager_LoadExecuted;
            CurrentItemsProperty.Created += CurrentItemsProperty_Created;
        }

        #endregion

        #region Gestion chargement des données
        private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            // The wait status is switched on before the try, so the finally switches it off even
            // when a service call throws.
            Wait.EnableWaitStatus();

            try
            {
                // The count check runs first, so nothing is fetched when the count fails or
                // exceeds the cap. Grouping is applied after loading because the items have just
                // been replaced.
                if (EstChargementPossible())
                {
                    ChargerDonnees();
                    AppliquerRegroupementEtTri(CurrentItems);
                }
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }

        private void ChargerDonnees()
        {
            var drr = ObtenirDonnees();
            // CurrentEntities is only reloaded when the result passes CheckBusinessResult;
            // otherwise it is left untouched.
            if (CheckBusinessResult(drr))
            {
                CurrentEntities.LoadFrom(DossierCompteBancaireUIRules.ListeDossierCompteBancaireVersListeDossierCompteBancaireUI(drr.Value));
            }
        }

        private BusinessResult<List<DossierCompteBancaire>> ObtenirDonnees()
        {
            var donnees = new BusinessResult<List<DossierCompteBancaire>> { Value = new List<DossierCompteBancaire>() };

            // A null key asks for the first page. Each later key comes from the previous response.
            Guid? cleteXT;
            cleteXT = null;
            List<DossierCompteBancaire> ListDossierCompteBancaire = new List<DossierCompteBancaire>();

            PaginatedBusinessResult<Guid?, List<DossierCompteBancaire>> drr;
            // Pages are requested until a call fails or returns an empty NextKey. For example, the
            // keys null, K1, K2 and then an empty key give three calls, and all their rows are
            // concatenated.
            do
            {
                drr = ServiceProviderHelper<IDoublonCompteBancaireService>.Instance.ChargerListeDossierCompteBancaireParPage(cleteXT, Filtres.UpdatingEntity);

                // Rows are appended, and the key moves on, only when the page succeeded and
                // carries a value.
                if (drr.IsSuccessAndNotNull)
                {
                    ListDossierCompteBancaire.AddRange(drr.Value);
                    cleteXT = drr.NextKey;
                }
            }
            while (drr.IsSuccess && !drr.NextKey.IsNullOrEmpty());
            // Only the last call's result is merged, which carries its errors over. The gathered
            // rows are kept only if that last call succeeded, so a failure partway through returns
            // no rows.
            donnees.Merge(drr);
            if (drr.IsSuccess && !ListDossierCompteBancaire.IsNullOrEmpty())
            {
                donnees.Value.AddRange(ListDossierCompteBancaire);
            }

            return donnees;
        }

        private bool EstChargementPossible()
        {
            var drr = ServiceProviderHelper<IDoublonCompteBancaireService>.Instance.ChargerNombreDossierCompteBancaire(Filtres.UpdatingEntity);

            // A count above the cap is turned into an error on the result, so CheckBusinessResult
            // reports it and returns false.
            if (drr.IsSuccess && drr.Value > nombreMaxDossier)
            {
                drr.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Utilitaires.FusionCompteBancaire.ConsultationCompteBancaireForm.ErreurVolumetrie", CultureInfo.CurrentUICulture));
            }
            return CheckBusinessResult(drr);
        }

        /// <summary>
        /// Group and sort descriptions belong to the view, so they are set again on each new view.
        /// </summary>
        private void CurrentItemsProperty_Created(object sender, ListPropertyEventArgs<DossierCompteBancaireUIView> e)
        {
            AppliquerRegroupementEtTri(e.ListView);
        }

        private static void AppliquerRegroupementEtTri(ListView<DossierCompteBancaireUIView> listeView)
        {
            // A null or empty view is skipped. Groups are cleared first so that repeated calls do
            // not stack grouping levels.
            if (!listeView.IsNullOrEmpty())
            {
                listeView.GroupDescriptions.Clear();
                listeView.GroupDescriptions.Add(new PropertyGroupDescription(nameof(DossierCompteBancaireUIView.DescriptionDossier)));
                listeView.SortDescriptions.Add(new SortDescription(nameof(DossierCompteBancaireUIView.DescriptionDossier), ListSortDirection.Ascending));
            }
        }

        private void RechargerDonnees()
        {
            Manager.LoadExecutedDefault(this);
        }
        #endregion

        #region Gestion Informations

        public override void OnInitialized()
        {
            base.OnInitialized();
            InitialiserInformations();
        }

        private void InitialiserInformations()
        {
            // The resource key depends on whether the installed licence modules denote a
            // collaborative base installation.
            string cleRessource = EchangesCollaboratifRules.EstTypeInstallationBaseCollaborative(ClientContext.Current.InstalledLicence.Modules) ?
                "ComptaGenerale.Utilitaires.FusionCompteBancaire.ConsultationCompteBancaireForm.TypeInstallationCollaboratif" :
                    "ComptaGenerale.Utilitaires.FusionCompteBancaire.ConsultationCompteBancaireForm.TypeInstallationProduction";
            TypeInstallation = ApplicationResources.Instance.GetStringByLanguage(cleRessource, CultureInfo.CurrentUICulture);
        }

        /// <summary>
        /// Registered under the name "TypeInstallation" so that the getter and setter go through
        /// the view's value store.
        /// </summary>
        public static readonly ViewBase<ListOfEntities<DossierCompteBancaireUI>>.ViewValueProperty<ConsultationCompteBancaireModule, string> TypeInstallationProperty = new ViewBase<ListOfEntities<DossierCompteBancaireUI>>.ViewValueProperty<ConsultationCompteBancaireModule, string>("TypeInstallation");

        public string TypeInstallation
        {
            get { return GetValue(TypeInstallationProperty); }
            set { SetValue(TypeInstallationProperty, value); }
        }
        #endregion

        #region Filtres

        protected override FiltreDossierCompteBancaire CreerFiltreEntity()
        {
            var filtre = new FiltreDossierCompteBancaire();

            InitialiserFiltreParDefaut(filtre);
            return filtre;
        }

        /// <summary>
        /// These defaults keep only accounts flagged as duplicated, with no restriction on dossier
        /// code or bank coordinates. They are used both when the filter is created and when it is
        /// reset.
        /// </summary>
        private static void InitialiserFiltreParDefaut(FiltreDossierCompteBancaire filtre)
        {
            filtre.PresenceDoublonCompteBancaire = true;
            filtre.CodeDossier = null;
            filtre.CoordonneeBancaire = null;         
        }

        protected override void AppliquerFiltre()
        {
            Manager.LoadExecutedDefault(this);
        }

        protected override void ReinitialiserFiltre()
        {
            // The reset changes the existing filter entity in place and refreshes its view. No
            // reload happens until the filter is applied.
            InitialiserFiltreParDefaut(Filtres.Entity);
            Filtres.Refresh();
        }
        #endregion

        #region Méthodes Publiques
        /// <summary>
        /// An empty identifier from the modal means there is no report to show. Otherwise the
        /// report is displayed and the list is reloaded to reflect the merge.
        /// </summary>
        public void LancerFusion()
        {
            Guid? rapportId = AfficherFenetreFusion();
            if (!rapportId.IsNullOrEmpty())
            {
                AfficherRapportTraitement(rapportId.Value);
                RechargerDonnees();
            }
        }
        #endregion

        #region Méthodes Privées

        private Guid? AfficherFenetreFusion()
        {
            return UIFormProxy<FusionDossierCompteBancaireFormProxy>.Instance.ShowModal(ConstruireDonneesFusion());
        }

        private static void AfficherRapportTraitement(Guid rapportId)
        {
            // The response is disposed by the using block. Its stream is deserialized before the
            // business result is checked, and only the first returned report is shown.
            using (var response = ServiceProviderHelper<ITreatmentReportService>.Instance.Load(InitialiserParametresRapport(rapportId)))
            {
                var serializer = new DataContractSerializer(typeof(TreatmentReportResponse));
                var treatmentResponse = (TreatmentReportResponse)serializer.ReadObject(response.Stream);
                if (response.Br.IsSuccess && !treatmentResponse.TreatmentReports.IsNullOrEmpty())
                {
                    var treatmentReport = treatmentResponse.TreatmentReports[0];
                    if (treatmentReport != null)
                    {
                        var parametres = new TreatmentDetailParameters { TreatmentReport = treatmentReport };
                        TreatmentDetailForm.ShowDialog(parametres);
                    }
                }
            }
        }

        private static TreatmentReportParameters InitialiserParametresRapport(Guid rapportId)
        {
            var treatment = new TreatmentReport { DomainId = EntreeComptaUIContext.DefaultContext.IdDomaine, TreatmentType = new TreatmentType() };
            // The report is looked up by its id, the AgregationTiers treatment type (stored as a
            // short) and the default context's domain.
            treatment.TreatmentType.Id = (short)EnumHelper.GetNumericValue(EnumTreatmentType.AgregationTiers);
            treatment.Id = rapportId;

            var parameters = new TreatmentReportParameters { TreatmentReports = new List<TreatmentReport> { treatment } };
            return parameters;
        }

        /// <summary>
        /// Construit les données de fusion à partir du compte bancaire sélectionné et des autres comptes bancaires du même dossier
        /// </summary>
        /// <returns>Le compte bancaire de destination et les comptes bancaires à fusionner</returns>
        private FusionDossierCompteBancaireUI ConstruireDonneesFusion()
        {
            // This needs a current item; its entity becomes the only destination.
            FusionDossierCompteBancaireUI fusionUI = new FusionDossierCompteBancaireUI {CompteBancaireDestination = new List<DossierCompteBancaireUI>{CurrentItems.CurrentItem.Entity}, ComptesBancairesAFusionner = new List<DossierCompteBancaireUI>()};
            // Every loaded entity with the same DossierId but a different CompteBancaireId is a
            // merge candidate. For example, if dossier D has accounts A, B and C and A is
            // selected, B and C are merged.
            var compteBancaireCoche = from dcb in  CurrentEntities where fusionUI.CompteBancaireDestination.First().DossierId == dcb.DossierId && fusionUI.CompteBancaireDestination.First().CompteBancaireId != dcb.CompteBancaireId select dcb;
            // When there are no candidates, the merge list stays empty but non-null.
            if (!compteBancaireCoche.IsNullOrEmpty())
            {
                fusionUI.ComptesBancairesAFusionner.AddRange(compteBancaireCoche);
            }

            return fusionUI;
        }

        #endregion
    }
}

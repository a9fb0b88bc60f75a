using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Runtime.Serialization;
using System.IO;

using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.Lookup;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Progiciel.Windows.Controls.Treatment;
using Lanlavik.Progiciel.Treatment;
using Lanlavik.ServiceModel;
using Lanlavik.Progiciel.Data.Treatment;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires
{
    public partial class RetaillerComptesForm : UIForm
    {        
        #region Constructeur
        /// <summary>
        /// The dialog's buttons depend on the application mode; Huit is the default target account
        /// length.
        /// </summary>
        public RetaillerComptesForm()
            : base()
        {
            this.InitializeComponent();  
            this.DataContext = this;
            this.DialogButtonClick += RetailleCptForm_DialogButtonClick;
            this.DefaultDialogHostButton = ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Comptabilite ? DialogHostButton.OKCancel : DialogHostButton.OK;

            this.TailleCpt = TailleCompte.Huit;
        }
        #endregion // Constructeur

        #region Propriétés de dépendances

        // TailleCptProperty
        public static readonly DependencyProperty TailleCptProperty =
            DependencyProperty.Register("TailleCpt", typeof(TailleCompte), typeof(RetaillerComptesForm), new UIPropertyMetadata(null));

        public TailleCompte TailleCpt
        {
            get { return (TailleCompte)GetValue(TailleCptProperty); }
            set { SetValue(TailleCptProperty, value); }
        }
        #endregion // Propriétés de dépendances
           
        private ObjectContext _objectContext;
        /// <summary>
        /// Created on first use and then reused by this form.
        /// </summary>
        public ObjectContext ObjectContext
        {
            get
            {
                if (this._objectContext == null)
                {
                    this._objectContext = new ObjectContext(null);
                }
                return this._objectContext;
            }
        }

        #region Méthodes privées
        private void RetailleCptForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
        {
            if (e.Action == DialogHostFlags.OK)
            {
                this.OuvrirChoixDossier();
            }
        }


        /// <summary>
        /// Lets the user pick working files kept in the accounting application, other than
        /// reference files, and shortens their account numbers to the chosen length.
        /// </summary>
        private void OuvrirChoixDossier()
        {
            LookupHelper lookupHelper = LookupHelper.CreateHelper();
            lookupHelper.KindId = "CO.ChoixEntreprise.ChoixEntrepriseLookupKind";
            lookupHelper.IsMultiSelection = true;
            List<Guid> listeDossierEtalonId = RecupererListeIdEtalons();
            // The lambda captures listeDossierEtalonId, which is loaded once before the picker
            // opens.
            ChoixEntrepriseLookupModule.LookupEvents[lookupHelper].Initialize += (object sender, InitializeLookupModuleEventArgs<ChoixEntrepriseFiltre> filtreLookup) =>
            {
                filtreLookup.Params.TypeDossierACharger = TypeDossierChoixEntreprise.EntiteDeTravail;
                filtreLookup.Params.UniquementEntreprisesTenuesSurTortalia = true;
                filtreLookup.Params.VisibiliteEntreprises = ChoixEntrepriseVisible.DossierNonMasquee;
                filtreLookup.Params.VoirEntreprisesMasquees = false;
                filtreLookup.Params.AfficherColonneVersion = true;
                filtreLookup.Params.AutoriserSelectionExterne = true;
                filtreLookup.Params.AfficherCopieVersExcel = true;
                filtreLookup.Params.ListeAExclure = listeDossierEtalonId;
                filtreLookup.Params.GererPagination = true;
            };

            if (lookupHelper.ShowDialog() == Lanlavik.Windows.DialogResult.OK)
            {
                // With no file selected, nothing is shortened and no report is shown.
                if (lookupHelper.SelectedKeys.Count > 0)
                {
                    BusinessResult<TreatmentReport> br;
                    br = CompteServiceManager.RetaillerComptes(
                        EnumHelper.GetNumericValue<TailleCompte>(TailleCpt), lookupHelper.SelectedKeys as List<Guid>);
                    // In FAH mode the same length and files are also sent to the external
                    // shortening service, but only when the local step succeeded; its result is
                    // merged into br.
                    if (ApplicationHelper.EstModeFAH && br.IsSuccess)
                    {
                        var parametres = new Lanlavik.GC.External.GestionCom.Compta.Harmonisation.RetaillerParamsV1 {LongueurRetaillage = EnumHelper.GetNumericValue<TailleCompte>(TailleCpt)};
                        parametres.ListeEntrepriseId.AddRange(lookupHelper.SelectedKeys as List<Guid>);
                        br.Merge(BusinessResultHelper.CreateFrom(ServiceProvider.Instance.GetService<Lanlavik.GC.External.GestionCom.Compta.Harmonisation.IRetaillageServiceV1>().Retailler(ExternalServicesHelper.ExternalContextV1, parametres), COBusinessErrorKinds.DonneeIncorrecte));
                    }
                    // Always returns to the context outside any file, whatever the outcome of the
                    // earlier steps.
                    br.Merge(ChoixEntreeDossierHelper.OuvrirContexteHorsDossier(false));
                    if (!br.IsSuccess)
                    {
                        Lanlavik.Windows.Data.UIBusinessResultHelper.ShowViolations(br, false);
                    }
                    // The report is shown even after errors, following the error messages.
                    AfficherRapport(br.Value);
                }
            }
        }

        /// <summary>
        /// Sends the report to the report service and reads the response stream as a
        /// TreatmentReportResponse; only its first report is displayed.
        /// </summary>
        private static void AfficherRapport(TreatmentReport rapport)
        {
            BusinessResult br = new BusinessResult();
            TreatmentReportParameters parametres = new TreatmentReportParameters();
            parametres.TreatmentReports = new List<TreatmentReport>();
            parametres.TreatmentReports.Add(rapport);
            TreatmentReportResponse rapports = null;
            // The stream is deserialised inside the using block, because it is no longer readable
            // once the response is disposed.
            using (Lanlavik.ServiceModel.Streaming.StreamResponse response = ServiceProviderHelper<ITreatmentReportService>.Instance.Load(parametres))
            {
                br.Merge(response.Br);
                if (br.IsSuccess)
                {
                    DataContractSerializer dataSerializer = new DataContractSerializer(typeof(TreatmentReportResponse));
                    rapports = (TreatmentReportResponse)dataSerializer.ReadObject(response.Stream);
                }
            }
            // Nothing is displayed if loading failed or the response contains no report.
            if (br.IsSuccess && rapports != null && !EnumerableHelper.IsNullOrEmpty(rapports.TreatmentReports))
            {
                var rapport_ = rapports.TreatmentReports[0];
                if (rapport_ != null)
                {
                    TreatmentDetailForm.ShowDialog(
                        new TreatmentDetailParameters { TreatmentReport = rapport_ });
                }
            }
        }
   
        /// <summary>
        /// Récupère la liste des guid des dossiers des étalons
        /// </summary>
        /// <returns>La liste des id des dosssiers des Dossier étalons.</returns>
        private List<Guid> RecupererListeIdEtalons()
        {
            List<Guid> valeurRetour = new List<Guid>();
            // On failure or an empty result the list is empty, so no file is excluded in the
            // picker.
            BusinessResult<List<DossierEtalon>> brListeDossierEtalon = ObjectContext.InstanceFor<DossierEtalonDataProvider>(DossierEtalonDataProvider.Description).ChargerListeDossierEtalon();
            if (brListeDossierEtalon.IsSuccess && !EnumerableHelper.IsNullOrEmpty(brListeDossierEtalon.Value))
            {
                foreach (DossierEtalon dossierEtalon in brListeDossierEtalon.Value)
                {
                    valeurRetour.Add(dossierEtalon.Id);
                }
            }
            return valeurRetour;
        }
        #endregion // Méthodes privées
    }
}

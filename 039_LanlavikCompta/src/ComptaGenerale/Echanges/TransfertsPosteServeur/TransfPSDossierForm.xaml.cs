/*
 * Opens the dialog that transfers dossiers between a workstation and a server, once the
 * prerequisites have been checked. ShowModal shows a decommission notice first. It then refreshes
 * settings from the central server when the module allows it, checks the web transfer connection,
 * and stops with a warning if neither configuration is valid. When a dossier is open, it also
 * checks the transfer location. The refresh and connection steps set the module's
 * EstConfigurationTransfPSValid and EstConfigurationWTValid flags, which later steps read. The
 * private FournisseurServiceProvider records the central service provider built during the refresh
 * so that licence and domain-secret updates can reuse it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Transverses;
using Lanlavik.Compta.Common.LibrairiesTechniques;
using Lanlavik.Compta.ComptaGenerale.Administrations.Licence;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Remoting;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.ComptaGenerale.Transverses.PlateformeIntermediation;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Themes;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur {
    /// <summary>
    /// Interaction logic for TransfPSDossierForm.xaml
    /// </summary>
    public partial class TransfPSDossierForm {

        /// <summary>
        /// The Module property casts InternalModule, so this must run in the constructor before any
        /// access to Module.
        /// </summary>
        private void InitializeModule() {
            Module = new TransfPSDossierModule();
        }

        /// <summary>
        /// Gets or sets the module.
        /// </summary>
        /// <value>The module.</value>
        public TransfPSDossierModule Module {
            get { return (TransfPSDossierModule)InternalModule; }
            set { InternalModule = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TransfPSDossierForm"/> class.
        /// </summary>
        public TransfPSDossierForm() {
            InitializeComponent();
            InitializeModule();
            // Cancel is the default button. The handler below closes the form on Cancel and opens
            // online help for any other action.
            DefaultDialogHostButton = DialogHostButton.Cancel;
            DialogButtonClick += TransfPSDossierForm_DialogButtonClick;
        }

        private void TransfPSDossierForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e) {
            if (e.Action == DialogHostFlags.Cancel) {
                Close();
            }
            else {
                // Builds the help address from the "Transfert_Url" key through the versioned
                // address rules and opens it.
                UrlHelper.OpenUrl(AideEnLigneRules.ConstruireAdresseVersionnee("Transfert_Url"));
            }
        }

        /// <summary>
        /// Shows the modal.
        /// </summary>
        /// <returns>BusinessResult.</returns>
        public BusinessResult ShowModal(FiltreTransfPSDossier filtre, bool? estWebTransfertUtilise) {
            BusinessResult br = new BusinessResult();
            // The decommission notice is shown on every call, before any configuration check or
            // wait status.
            InformationDecommissionForm infoDecommission = new InformationDecommissionForm();
            infoDecommission.ShowDialog(DialogHostButton.OK);

            bool ouvrirFenetre = true;
            Wait.ShowWaitStatus();
            BusinessResult miseAJourParametrageViaServeurCentral = null;
            var infoService = new FournisseurServiceProvider();
            // When this right is inactive, the refresh result stays null, so the warning further
            // down falls back to the generic configuration message.
            if (Module.EstDroitTransfPSActif) {
                miseAJourParametrageViaServeurCentral = MiseAJourParametrageDepuisServeurCentral(infoService);
                br.Merge(miseAJourParametrageViaServeurCentral);
            }

            if (ManagerDroitsCompta.Droit(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Transfert.WebTransfertEnvoi)
                || ManagerDroitsCompta.Droit(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Transfert.WebTransfertReception)) {
                var result = WebTransfertHelper.VerifieConnexion();
                br.Merge(result);
                // The web transfer configuration counts as valid only when the connection check
                // returns true in its Value.
                Module.EstConfigurationWTValid = result.Value;
            }
            
            // With neither configuration valid, the dialog is not opened. The central server's
            // violation messages are shown if the refresh ran and failed; otherwise a generic
            // message is shown. Violations are then cleared, so the returned result carries none
            // of them.
            if (!Module.EstConfigurationTransfPSValid && !Module.EstConfigurationWTValid) {
                if (miseAJourParametrageViaServeurCentral != null &&!miseAJourParametrageViaServeurCentral.IsSuccess) {
                    DialogBox.Warning(miseAJourParametrageViaServeurCentral.GetAllViolationMessages());
                }
                else {
                    DialogBox.Warning("ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossierForm.MessageProblemeConfiguration");
                }
                ouvrirFenetre = false;
                br.Violations.Clear();
            }

            //Verification de l'emplacement de transfert
            if (ouvrirFenetre && !GuidHelper.IsNullOrEmpty(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId)) {
                ouvrirFenetre = VerifierInitEmplacement(br, ouvrirFenetre);
            } 

            if (ouvrirFenetre) {
                if (Module.EstConfigurationTransfPSValid) {
                    // Licence and domain-secret updates apply only to the workstation/server
                    // transfer. They use the provider that infoService recorded during the
                    // refresh.
                    br.Merge(LicenceHelper.ControlerEtMAJLicencePoste());
                    br.Merge(PlateformeIntermediationHelperClient.MAJSecretDomaine(infoService.ObtenirServiceProviderCentralSansVersion()));
                }
                ModificationsAffichagePourRemoting();
                // Any failed initialization puts the module in a critical state. Because of
                // short-circuit evaluation, once one step returns false, the later steps are not
                // called.
                Module.IsCriticalState = !Module.InitialiserAutorisations() || !Module.InitialiserModeEnvoiEtReception() || !Module.InitialiserUtiliserWT();
                // The web transfer filter applies only when both the filter and the flag are
                // supplied.
                if (filtre != null && estWebTransfertUtilise.HasValue) {
                    Module.AppliquerFiltreWT(filtre, estWebTransfertUtilise.Value);
                }
                Module.ChargerDossiersLocauxEtDistants();
                // Violations gathered during preparation are dropped before the dialog opens.
                br.Violations.Clear();

                ShowDialog();
            }
            return br;
        }

        /// <summary>
        /// Clears the violations passed in, then merges the location check. When the check fails,
        /// or the location is not yet initialized, the flag is returned unchanged, so the window
        /// still opens. It becomes false only when the location is initialized and the user
        /// declines the confirmation, or closing all forms fails.
        /// </summary>
        private static bool VerifierInitEmplacement(BusinessResult br, bool ouvrirFenetre) {
            //il faut donc faire la vérification de l'emplacement de transfert
            br.Violations.Clear();
            BusinessResult<bool> busInitEmpl = TransfPSHelper.VerifierInitEmplacementDossier();
            br.Merge(busInitEmpl);
            if (busInitEmpl.IsSuccess) {
                // Si l'emplacement n'a pas été initialisé et que l'utilisateur a les droits, on le propose
                if (!busInitEmpl.Value) {
                    // The location setup form is offered only outside remoting, to users with the
                    // InitEmpDossier right who confirm. Any other case, including a refusal, shows
                    // the warning instead.
                    if (!ApplicationBase.IsRemoting &&
                        ManagerDroitsCompta.Droit(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Transfert.InitEmpDossier) &&
                        DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossierForm.ProposerInitEmplacement")) == MessageBoxResult.OK) {
                        UIFormProxy<SaisieInitEmplacementDossierFormProxy>.Instance.Show();
                    }
                    else {
                        DialogBox.Warning("ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossierForm.AvertissementInitEmplNonRealisee");
                    }
                }
                // Si l'emplacement était déjà initialisé, on ferme tous les dossiers pour être 
                // sûr que l'utilisateur va voir tous les dossiers envoyés ou reçus
                else {
                    if (DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.TransfPSDossierForm.MessageOuvertureFenetre")) ==
                        MessageBoxResult.OK) {
                        // The out-of-dossier context is opened only after every form closed
                        // successfully; its result is merged into br.
                        var resultatFermetureDossier = UIManager.CloseAll();
                        if (resultatFermetureDossier) {
                            br.Merge(ChoixEntreeDossierHelper.OuvrirContexteHorsDossier(false));
                        }
                        else {
                            ouvrirFenetre = false;
                        }
                    }
                    else {
                        ouvrirFenetre = false;
                    }
                }
            }
            return ouvrirFenetre;
        }

        /// <summary>
        /// Under remoting only: applies the configured skin if it differs from the current theme,
        /// adjusts the synchronization context, and makes the window sizable.
        /// </summary>
        private void ModificationsAffichagePourRemoting() {
            if (ApplicationBase.IsRemoting) {
                if (ThemeHelper.Theme != ThemeHelper.StringToTheme(Progiciel.Windows.Parameters.Default.UI.Skin)) {
                    ThemeHelper.Load(ThemeHelper.StringToTheme(Progiciel.Windows.Parameters.Default.UI.Skin)); //Pour prendre en compte le theme force
                }

                RemotingUIRules.ModifierContexteSynchronisation();

                // NaN means no explicit size was set. For example, an unset Width becomes 1160 and
                // an unset Height becomes 500.
                if (double.IsNaN(Height)) {
                    Height = 500;
                }
                if (double.IsNaN(Width)) {
                    Width = 1160;
                }
                if (ResizeMode != ResizeMode.CanResize) {
                    ResizeMode = ResizeMode.CanResize;
                }
            }
        }

        private BusinessResult MiseAJourParametrageDepuisServeurCentral(FournisseurServiceProvider fournisseurServiceProvider) {
            // Récupération de la préférence nécessaire pour "Appel Service Central"
            BusinessResult br = new BusinessResult();
            // Preferences are looked up by this machine's name. Without a record, or without a
            // TypePoste, nothing is checked and the flag stays unchanged.
            var record = ServiceProviderHelper<ITransfertsPosteServeurPrefService>.Instance.ChargerSynthesePreferenceValeur(Environment.MachineName);
            br.Merge(record);
            if (record.IsSuccess && record.Value !=null) {
                if (record.Value.TypePoste.HasValue) {
                    fournisseurServiceProvider.AdresseServeurCentral = record.Value.UrlAccesServeurCentral;
                    // The static proxy uses this provider only during the check. The finally block
                    // resets it to null even if the version check throws.
                    TransfPSServiceProxy.FournisseurServiceProvider = fournisseurServiceProvider;
                    try {
                        br.Merge(TransfPSServiceProxy.VerifierCoherenceVersionServeurCentral(ClientContext.Current, record.Value, TransfPSPrefRules.EstTransfertPatchSetupPosteTravailActif(record.Value)));
                        // IsSuccess here also reflects the merged preference load, so a failed
                        // load would block this step, although that branch is only reached after a
                        // successful load.
                        if (br.IsSuccess) {
                            Module.EstConfigurationTransfPSValid = true;

                            br.Merge(new GestionTransfPS().MiseAJourParametrageCommunDepuisServeurCentral(record.Value.TypePoste.Value, fournisseurServiceProvider.ObtenirServiceProviderCentralSansVersion()));
                            // Both preference caches are invalidated after the shared settings
                            // update, so later reads load the new values instead of cached ones.
                            Module.InstanceFor<TransfertsPosteServeurPrefDataProvider>(TransfertsPosteServeurPrefDataProvider.Description).InvaliderCache();
                            Module.InstanceFor<WebTransfertPrefDataProvider>(WebTransfertPrefDataProvider.Description).InvaliderCache();
                        }
                    }
                    finally {
                        TransfPSServiceProxy.FournisseurServiceProvider = null;
                    }
                }
            }
            return br;
        }

        /// <summary>
        /// Keeps the provider passed to ServiceProviderCentralSansVersionCree only when its address
        /// matches AdresseServeurCentral, ignoring case under the current culture. Until such a
        /// match, ObtenirServiceProviderCentralSansVersion returns null.
        /// </summary>
        private class FournisseurServiceProvider : IFournisseurServiceProvider {
            internal string AdresseServeurCentral { get; set; }
            ServiceProvider serviceCentralProviderSansVersion;

            public ServiceProvider ObtenirServiceProviderCentralSansVersion() {
                return serviceCentralProviderSansVersion;
            }

            public void ServiceProviderCentralSansVersionCree(ServiceProvider serviceProvider, string adresseServiceProvider) {
                if (string.Equals(AdresseServeurCentral, adresseServiceProvider, StringComparison.CurrentCultureIgnoreCase)) {
                    serviceCentralProviderSansVersion = serviceProvider;
                }
            }
        }
    }
}

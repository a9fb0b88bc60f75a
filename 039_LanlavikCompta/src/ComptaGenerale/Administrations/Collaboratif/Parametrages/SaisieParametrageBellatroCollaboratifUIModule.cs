/*
 * Edits the single collaborative-settings record and its logo, and offers commands to test the
 * site URL, run a database synchronization and manage the SSO secret. The load handler reads the
 * settings, logo and SSO secret from services into a new ParametrageBellatroCollaboratifUI and
 * makes it the current entity. The save handler and the synchronization command both go through
 * EnregistrerParametrageAvecLogo, which stores the logo first and the settings only if that
 * succeeded. The Logo view property is shared state: its StreamSource holds the bytes that a later
 * save sends back, and EstLogoModifie decides whether refreshing it puts the view into edit. Logo
 * selection, synchronization and secret generation are enabled only when EstModificationAutorisee
 * returns true.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

using Microsoft.Win32;

using Lanlavik.Compta.ComptaGenerale.Administrations.UIRules;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel;
using Lanlavik.Progiciel.Data.Authentication;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.Progiciel.Domain;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Treatment;
using Lanlavik.Progiciel.Windows.Controls.Treatment;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.CFGIP.Common;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages
{
    /// <summary>
    /// UI Module pour le UC Saisie Paramitrage collaboratif
    /// </summary>
    public class SaisieParametrageBellatroCollaboratifUIModule : UIItemModule<ParametrageBellatroCollaboratifUI, SaisieParametrageBellatroCollaboratifUI.ParametrageBellatroCollaboratifUIView>
    {
        #region Constructeurs
        /// <summary>
        /// Constructeur
        /// </summary>
        public SaisieParametrageBellatroCollaboratifUIModule()
        {
            // The load handler builds the entity shown in the form; it is attached here in the
            // constructor, so it is in place before OnInitialized runs.
            this.Manager.FirstExecuted += Manager_FirstExecuted;
            // The save handler writes the logo and the settings and reports the outcome through
            // e.Success.
            this.Manager.SaveExecuted  += Manager_SaveExecuted;
            // Runs after a save so that rights depending on the newly saved settings are
            // recomputed.
            this.Manager.AfterSaveExecuted += Manager_AfterSaveExecuted;
        }
        #endregion

        #region Méthodes

        /// <summary>
        /// Méthode exécutée lors de l'initialisation du module.
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();
            // Positions the manager on its first item once the base initialization is done.
            this.Manager.MoveCurrentToFirst();
        }
        #endregion

        #region Evenements Manager

        /// <summary>
        /// Méthode associée au chargement initial sur le manager.
        /// </summary>
        /// <param name="sender">Objet source de l'évènement</param>
        /// <param name="e">Données et statut du chargement</param>
        private void Manager_FirstExecuted(object sender, ExecutedEventArgs e)
        {
            // Reads the stored settings; result.Value may be null, and every later use of it is
            // guarded.
            BusinessResult<ParamCollaboratif> result = ServiceProviderHelper<IParamCollaboratifService>.Instance.ChargerParametrageCollaboratif();
            // Reports any failure to the user, but loading carries on and builds an entity from
            // whatever was returned.
            CheckBusinessResult(result);

            ParametrageBellatroCollaboratifUI entityUI = new ParametrageBellatroCollaboratifUI();
            // Without a stored logo id, param.Id stays at its default value and LireLogo is still
            // called with it.
            ParametreLireLogoStreaming param = new ParametreLireLogoStreaming();
            if (result.Value != null && !GuidHelper.IsNullOrEmpty(result.Value.LogoId))
            {
                param.Id = result.Value.LogoId;
            }
            // Defaults to an empty image, so if no logo is read the form shows nothing and the
            // image's StreamSource stays null, which makes ObtenirLogoId return Guid.Empty on the
            // next save.
            BitmapImage logoVisuel = new BitmapImage();
            // The using block disposes the streaming response once its content has been
            // deserialized.
            using (LogoStreaming logo = ServiceProviderHelper<ILogoService>.Instance.LireLogo(param))
            {
                if (CheckBusinessResult(logo.Br))
                {
                    // The logo comes back as a DataContract-serialized Logo object in the response
                    // stream, not as raw image bytes.
                    DataContractSerializer dcs = new DataContractSerializer(typeof(Logo));
                    Logo logoReponse = (Logo)dcs.ReadObject(logo.Stream);
                    // A logo object without image bytes leaves both the empty image and
                    // entityUI.LogoId unset.
                    if (logoReponse.Image != null)
                    {
                        // The bytes are wrapped in a new MemoryStream that becomes the image's
                        // StreamSource, so EnregistrerLogo can copy them back out on a later save.
                        logoVisuel = CreationImageVisuelle(new MemoryStream(logoReponse.Image.ToArray()));
                        // Keeping the id lets ObtenirLogoId reuse it, so a later save overwrites
                        // this logo instead of creating a new one.
                        entityUI.LogoId = logoReponse.LogoId;
                    }
                }
            }

            // When nothing is stored, every field below keeps its default value on the new entity.
            if (result.Value != null)
            {
                entityUI.MessageAuthentificationUI = result.Value.MessageAuthentification;
                entityUI.MessageAcceuilUI = result.Value.MessageAccueil;
                entityUI.ModePropositionFermetureDossierUI = result.Value.ModePropositionFermetureDossier;
                entityUI.ModePropositionOuvertureDossierUI = result.Value.ModePropositionOuvertureDossier;
                entityUI.UrlUI = result.Value.Url;
                entityUI.EstBaseDedieeUI = result.Value.EstBaseDediee;
                entityUI.UrlInterfaceWindows = result.Value.UrlInterfaceWindows;
                entityUI.EstSSOActive = result.Value.EstSSOActive;
                entityUI.EstGestionDateValidationTableauBord = result.Value.EstGestionDateValidationTableauBord;
            }

            // True when the CollaboratifBaseProduction licence module is not active; this value is
            // compared with the stored EstBaseDediee flag further down.
            bool typeDInstallation = !DroitsRules.EstModuleLicenceActif(ClientContext.Current.InstalledLicence.Modules, IdentifiantsModuleLicence.CollaboratifBaseProduction);

            // Fetches the stored SSO secret for the current domain; the value returned is
            // encrypted.
            BusinessResult<string> serviceResult = ServiceProviderHelper<IAuthenticationService>.Instance.GetSecret(ClientContext.Current.DomainId, 1);

            // A failed call or an empty value leaves SecretSSO unset, which keeps the show and
            // copy commands disabled.
            if (CheckBusinessResult(serviceResult) && serviceResult.Value.IsNotNullOrEmpty())
            {
                // Decryption uses the domain id and the ComptaGenerale radical, the same arguments
                // GenererSecret uses.
                string secret = AuthenticationHelper.DecryptSecret(serviceResult.Value, ClientContext.Current.DomainId, RadicalApplication.ComptaGenerale);
                entityUI.SecretSSO = secret;
            }

            // The entity must be current before the block below, which works on CurrentItem.
            this.CurrentEntity = entityUI;

            // tentative assumée afin d'éviter le changement de type d'installation pour un paramètre déjà paramétré avec un autre type d'installation
            if (result.Value != null && EstModificationAutorisee(this) && result.Value.EstBaseDediee != typeDInstallation)
            {
                // Entering edit before changing the value marks the form as modified, so the user
                // has to save or cancel the corrected installation type.
                this.CurrentItem.BeginEdit();
                this.CurrentItem.EstBaseDedieeUI = typeDInstallation;
                // The message key is a resource identifier that DialogBox resolves to text.
                DialogBox.ShowMessage("ComptaGenerale.Administrations.Collaboratif.Parametrages.SaisieParametrageBellatroCollaboratifUIForm.MessageChangementTypeInstallation", MessageBoxButton.OK);
            }

            // Called last so the image is applied to the view after the current entity has been
            // replaced.
            MiseAJourVisuelLogo(logoVisuel);
        }

        /// <summary>
        /// Méthode associée à l'exécution du save sur le manager.
        /// </summary>
        /// <param name="sender">Objet source de l'évènement</param>
        /// <param name="e">Données et statut de l'enregistrement</param>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            BusinessResult result = new BusinessResult();

            // Empties this provider's instance before writing, so nothing it held from earlier
            // survives the save.
            InstanceFor<ParamCollaboratifDataProvider>(ParamCollaboratifDataProvider.DataProviderDescription).Clear();
            // With no current entity nothing is written and the empty result decides e.Success.
            if (this.CurrentEntity != null)
            {
                result.Merge(EnregistrerParametrageAvecLogo());
            }

            // CheckBusinessResult reports any violations, and its return value tells the manager
            // whether the save succeeded.
            e.Success = CheckBusinessResult(result);
        }

        /// <summary> 
        /// Enregistre le paramètre avec le logo.
        /// </summary>
        /// <returns>Résultat de l'enregistrement.</returns>
        private BusinessResult EnregistrerParametrageAvecLogo()
        {
            BusinessResult result = new BusinessResult();
            // Guid.Empty here means there is no image stream to store.
            Guid logoId = ObtenirLogoId();

            // When there is no logo, only the settings are written, and their logo id is
            // Guid.Empty.
            if (!GuidHelper.IsNullOrEmpty(logoId))
            {
                result.Merge(EnregistrerLogo(logoId));
            }

            // The settings reference the logo by id, so they are written only if storing the logo
            // succeeded.
            if (result.IsSuccess)
            {
                result.Merge(EnregistrerParametrage(logoId));
            }

            return result;
        }

        /// <summary>
        /// Obtient le logo id du paramètre.
        /// </summary>
        /// <returns>Identifiant du logo</returns>
        private Guid ObtenirLogoId()
        {
            // Starts empty and stays empty when the current image has no StreamSource, such as the
            // empty image built at load time.
            Guid logoId = Guid.Empty;
            if (Logo.StreamSource != null)
            {
                // Reuses the loaded logo id when there is one, otherwise creates a new Guid; for
                // example, a first logo chosen on an empty record gets a fresh id, and later saves
                // keep that id.
                logoId = (GuidHelper.IsNullOrEmpty(this.CurrentItem.UpdatingEntity.LogoId) ? Guid.NewGuid() : this.CurrentItem.UpdatingEntity.LogoId);
            }

            return logoId;
        }

        /// <summary>
        /// Enregistre le logo.
        /// </summary>
        /// <param name="logoId">
        /// Logo à enregistrer.
        /// </param>
        private BusinessResult EnregistrerLogo(Guid logoId)
        {
            BusinessResult result = new BusinessResult();
            // Checked again because this method reads the stream itself.
            if (Logo.StreamSource != null)
            {
                ParametreEnregistreLogoStreaming param = new ParametreEnregistreLogoStreaming
                {
                    Id = logoId,
                    InStream = new MemoryStream()
                };
                // The using block disposes the copy sent to the service, so the source stream
                // stays available for a later save. The displayed image stays intact because it
                // was decoded with OnLoad caching.
                using (param.InStream)
                {
                    // Rewinds the source because a previous save's CopyTo left its position at the
                    // end; without this a second save would send zero bytes.
                    Logo.StreamSource.Seek(0, SeekOrigin.Begin);
                    Logo.StreamSource.CopyTo(param.InStream);
                    // Rewinds the copy so the service reads it from its first byte.
                    param.InStream.Seek(0, SeekOrigin.Begin);
                    Lanlavik.CFGIP.Common.StreamingSQL.ResponseSendFileStream response = ServiceProviderHelper<ILogoService>.Instance.EnregistrerLogo(param);
                    // Only the business result of the streaming response is kept.
                    result.Merge(response.Br);
                }
            }
            return result;
        }

        /// <summary>
        /// Enregistre le paramètre.
        /// </summary>
        /// <param name="logoId">
        /// Logo à enregistrer.
        /// </param>
        private BusinessResult EnregistrerParametrage(Guid logoId)
        {
            // The rules class maps the edited values and the chosen logo id onto the
            // ParamCollaboratif sent to the service.
            ParamCollaboratif parametre = ParametrageBellatroCollaboratifUIRules.ConvertirParametrageBellatroCollaboratifUIEnParamCollaboratif(this.CurrentItem.UpdatingEntity, logoId);

            return ServiceProviderHelper<IParamCollaboratifService>.Instance.EnregistrerParametrageCollaboratif(parametre);
        }

        /// <summary>
        /// Méthode exécutée après l'enregistrement.
        /// </summary>
        /// <param name="sender">Objet source de l'évènement.</param>
        /// <param name="e">Données et statut de l'enregistrement.</param>
        private void Manager_AfterSaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Rights are refreshed against this module once the save has completed.
            ManagerDroitsCompta.MettreAJourDroits(this);
        }

        #endregion Evenements Manager

        #region Méthodes générales

        #region 1353201 - SelectionnerLogo

        /// <summary>
        /// Commande pour la sélection du logo.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ParametrageBellatroCollaboratifUI>>.ViewCommandProperty<SaisieParametrageBellatroCollaboratifUIModule> SelectionnerLogoCommandProperty =
            new ViewBase<ItemOfEntity<ParametrageBellatroCollaboratifUI>>.ViewCommandProperty<SaisieParametrageBellatroCollaboratifUIModule>("SelectionnerLogoCommand",
            (sender, e) => ChercherLogo(e),
            (sender, e) => e.CanExecute = EstModificationAutorisee(e.EntityView));

        /// <inheritdoc cref="SelectionnerLogoCommandProperty"/>
        public ViewCommand SelectionnerLogoCommand
        {
            // The instance getter returns the command registered in the static property so that
            // XAML can bind to it.
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "Property Binding.")]
            get { return GetValue(SelectionnerLogoCommandProperty); }
        }
        #endregion

        #region 1353201 - Logo

        /// <summary>
        /// Propriété le logo occurrence de l'UC.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ParametrageBellatroCollaboratifUI>>.ViewValueProperty<SaisieParametrageBellatroCollaboratifUIModule, BitmapImage> LogoProperty =
            new ViewBase<ItemOfEntity<ParametrageBellatroCollaboratifUI>>.ViewValueProperty<SaisieParametrageBellatroCollaboratifUIModule, BitmapImage>("Logo");

        /// <summary>
        /// Obtient le type de droit de la proposition de fermeture et d'ouverture de dossier.
        /// </summary>
        [DependOn("CurrentItem.EstBaseDedieeUI")]
        public RightType RightTypePropositionFermetureOuvertureDossier
        {
            // Update only when EstBaseDedieeUI is true; false and null both give None. The
            // DependOn attribute ties this value to EstBaseDedieeUI.
            get
            {
                RightType typeRDO;

                // A nullable flag that has not been set is treated like false.
                if (CurrentItem.EstBaseDedieeUI.HasValue)
                {
                    if (CurrentItem.EstBaseDedieeUI.Value)
                    {
                        typeRDO = RightType.Update;
                    }
                    else
                    {
                        typeRDO = RightType.None;
                    }
                }
                else
                {
                    typeRDO = RightType.None;
                }
                return typeRDO;
            }
        }

        /// <inheritdoc cref="LogoProperty"/>
        public BitmapImage Logo
        {
            // The image shown in the form; its StreamSource is also where EnregistrerLogo reads
            // the bytes to store.
            get { return GetValue(LogoProperty); }
            set { SetValue(LogoProperty, value); }
        }
        #endregion

        #region 1353205 - EstLogoModifie

        /// <summary>
        /// Propriété est logo modifié occurrence de l'UC.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ParametrageBellatroCollaboratifUI>>.ViewValueProperty<SaisieParametrageBellatroCollaboratifUIModule, bool> EstLogoModifieProperty =
            new ViewBase<ItemOfEntity<ParametrageBellatroCollaboratifUI>>.ViewValueProperty<SaisieParametrageBellatroCollaboratifUIModule, bool>("EstLogoModifie", ViewPropertyOptions.None);

        /// <inheritdoc cref="EstLogoModifieProperty"/>
        public bool EstLogoModifie
        {
            // Set to true once the user picks a new image; while it is true, MiseAJourVisuelLogo
            // puts the view into edit before replacing the image.
            get { return GetValue(EstLogoModifieProperty); }
            set { SetValue(EstLogoModifieProperty, value); }
        }
        #endregion

        #region 1353208 - TesterConnexion

        /// <summary>
        /// Commande pour tester la connexion.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ParametrageBellatroCollaboratifUI>>.ViewCommandProperty<SaisieParametrageBellatroCollaboratifUIModule> TesterConnexionCommandProperty =
            new ViewBase<ItemOfEntity<ParametrageBellatroCollaboratifUI>>.ViewCommandProperty<SaisieParametrageBellatroCollaboratifUIModule>("TesterConnexionCommand",
            (sender, e) => TesterUrl(e.EntityView, e.EntityView.CurrentItem.UrlUI));

        /// <inheritdoc cref="TesterConnexionCommandProperty"/>
        public ViewCommand TesterConnexionCommand
        {
            // No CanExecute handler is registered for this command, so testing the URL is not
            // limited by EstModificationAutorisee.
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "Property Binding.")]
            get { return GetValue(TesterConnexionCommandProperty); }
        }

        #endregion

        #region 1353218 - Synchroniser

        /// <summary>
        /// Commande pour tester la synchronisation des bases.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ParametrageBellatroCollaboratifUI>>.ViewCommandProperty<SaisieParametrageBellatroCollaboratifUIModule> SynchroniserCommandProperty =
            new ViewBase<ItemOfEntity<ParametrageBellatroCollaboratifUI>>.ViewCommandProperty<SaisieParametrageBellatroCollaboratifUIModule>("SynchroniserCommand",
            (sender, e) => e.EntityView.SynchroniserBaseCollaborative(),
            (sender, e) => e.CanExecute = EstModificationAutorisee(e.EntityView));

        /// <inheritdoc cref="SynchroniserCommandProperty"/>
        public ViewCommand SynchroniserCommand
        {
            // Synchronization is gated by EstModificationAutorisee, like logo selection and secret
            // generation.
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "Property Binding.")]
            get { return GetValue(SynchroniserCommandProperty); }
        }

        /// <summary>
        /// Renseigne le contexte de synchronisation des données
        /// </summary>
        /// <param name="listeNiveauContenuSynchronisation">Liste des types de NiveauContenuSynchronisation à intégrer dans le contexte.</param>
        /// <returns> Retourne le contexte de synchro construit.</returns>
        private ContexteSynchronisation ValoriserContexteSynchroDonnees(List<NiveauContenuSynchronisation> listeNiveauContenuSynchronisation)
        {
            // The context marks a real synchronization, not a URL test, and carries a new
            // TraitementId that later identifies the reports to load.
            ContexteSynchronisation contexteSynchro = new ContexteSynchronisation
            {
                Utilisateur = ClientContext.Current.AuthenticatedUser.Login,
                EstTestUrlDemande = false,
                EstSynchro = true,
                EstModeTraceDebugActif = EchangeCollaboratifDebugHelper.ModeTraceActif,
                TraitementId = Guid.NewGuid(),
                NiveauContenuSynchro = EchangesCollaboratifRules.DonneNiveauContenuASynchroniserDepuisListe(listeNiveauContenuSynchronisation),
                DateSynchro = DateTime.Now
            };

            return contexteSynchro;
        }

        /// <summary>
        /// Synchronisation de la base collaborative
        /// </summary>
        private void SynchroniserBaseCollaborative()
        {
            // Saves the current settings and logo first, so the synchronization runs against what
            // is shown on screen; the user is not asked for levels if that save fails.
            BusinessResult result = EnregistrerParametrageAvecLogo();
            if (CheckBusinessResult(result))
            {
                LookupHelper lookup = CreerLookupSelectionNiveauSynchro();

                // The dialog is multi-selection, so several content levels can be picked in one
                // run.
                DialogResult dr = lookup.ShowDialog();

                // The as-cast yields null if the selected keys are not a List of
                // NiveauContenuSynchronisation, and the null is then handled the same way as an
                // empty selection.
                List<NiveauContenuSynchronisation> lstNiveauContenuATraiter = lookup.SelectedKeys as List<NiveauContenuSynchronisation>;

                // Cancelling the dialog or choosing nothing ends the command with no
                // synchronization.
                if (dr == DialogResult.OK
                    && !EnumerableHelper.IsNullOrEmpty(lstNiveauContenuATraiter))
                {
                    ContexteSynchronisation contexteSynchro = ValoriserContexteSynchroDonnees(lstNiveauContenuATraiter);

                    // The synchronization outcome is merged into the result of the earlier save.
                    result.Merge(ExecuterTraitementSynchronisation(contexteSynchro));

                    // Reports are looked up by the TraitementId that the context carried to the
                    // service.
                    BusinessResult<List<TreatmentReport>> resultRapport = ChargerRapportSynchronisation(contexteSynchro.TraitementId);
                    if (resultRapport.IsSuccess && !EnumerableHelper.IsNullOrEmpty(resultRapport.Value))
                    {
                        // When reports are found, the report window is shown and the merged result
                        // is not passed to CheckBusinessResult.
                        AfficherRapportSynchronisation(resultRapport.Value);
                    }
                    else
                    {
                        // With no report to show, the user sees the merged save and
                        // synchronization result instead.
                        CheckBusinessResult(result);
                    }
                }
            }
        }

        /// <summary>
        /// Exécute le traitement de synchronisation à partir d'un contexte avec des traces de suivi.
        /// </summary>
        /// <param name="contexteSynchro">Contexte de synchronisation à utiliser</param>
        /// <returns>Résultat du traitement</returns>
        private static BusinessResult ExecuterTraitementSynchronisation(ContexteSynchronisation contexteSynchro)
        {
            BusinessResult businessResult = new BusinessResult();

            // The wait status is turned off in the finally block, so an exception from the service
            // call does not leave it on.
            Wait.EnableWaitStatus();
            try
            {
                // Runs the synchronization of data outside any accounting folder, as the service
                // method name states.
                businessResult.Merge(ServiceProviderHelper<ISynchronisationPiloteService>.Instance.SynchroniserDonneesHorsDossier(contexteSynchro));
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
            return businessResult;
        }

        /// <summary>
        /// Créer le lookup de sélection des niveau de synchro
        /// </summary>
        /// <returns>LookupHelper</returns>
        private LookupHelper CreerLookupSelectionNiveauSynchro()
        {
            LookupHelper lookupHelper = LookupHelper.CreateHelper(this);
            // The lookup kind id picks which list of synchronization levels the lookup shows.
            lookupHelper.KindId = "CO.ComptaCollaboratif.NiveauContenuSynchroLookupKind";
            lookupHelper.IsMultiSelection = true;

            return lookupHelper;
        }

        /// <summary>
        /// Charge le rapport de synchronisation des bases
        /// </summary>
        /// <param name="rapportId">Id du rapport de synchronisation à charger</param>
        /// <returns>Rapport de synchonisation</returns>
        private static BusinessResult<List<TreatmentReport>> ChargerRapportSynchronisation(Guid rapportId)
        {
            // Value starts as an empty list, so callers get an empty list rather than null when
            // loading fails or nothing is found.
            BusinessResult<List<TreatmentReport>> result = new BusinessResult<List<TreatmentReport>>
            {
                Value = new List<TreatmentReport>()
            };

            // Asks for both the send report and the receive report of this treatment.
            TreatmentReportParameters param = DonnerTreatmentReportParametersSynchronisation(rapportId);
            // Disposing the response closes the stream it returned.
            using (StreamResponse response = ServiceProviderHelper<ITreatmentReportService>.Instance.Load(param))
            {
                result.Merge(response.Br);
                // A successful response without a stream leaves the empty list in place.
                if (response.Br.IsSuccess && response.Stream != null)
                {
                    DataContractSerializer dcs = new DataContractSerializer(typeof(TreatmentReportResponse));
                    // Like the logo, the reports come back DataContract-serialized inside the
                    // response stream.
                    TreatmentReportResponse operationLogReponse = (TreatmentReportResponse)dcs.ReadObject(response.Stream);

                    if (!EnumerableHelper.IsNullOrEmpty(operationLogReponse.TreatmentReports))
                    {
                        // The list is copied with DeepCopy before being stored in the result.
                        result.Value = operationLogReponse.TreatmentReports.DeepCopy();
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Donne les TreatmentReportParameters à utiliser pour ramener les deux parties du rapport de synchronisation.
        /// </summary>
        /// <param name="traitementId">Identifiant du traitement en cours</param>
        /// <returns>Valeurs du paramètre</returns>
        private static TreatmentReportParameters DonnerTreatmentReportParametersSynchronisation(Guid traitementId)
        {
            // Builds one request with two entries sharing the treatment id and domain, and
            // differing only in treatment type.
            TreatmentReportParameters param = new TreatmentReportParameters
            {
                TreatmentReports = new List<TreatmentReport>()
            };

            // First entry: the send side of the synchronization.
            TreatmentReport treatmentReport = new TreatmentReport
            {
                DomainId = ClientContext.Current.DomainId,
                TreatmentType = new TreatmentType
                {
                    Id = (short)EnumHelper.GetNumericValue(EnumTreatmentType.EchangeSynchroEnvoi)
                },
                Id = traitementId
            };
            param.TreatmentReports.Add(treatmentReport);

            // Second entry: the receive side, same id, other treatment type.
            treatmentReport = new TreatmentReport
            {
                DomainId = ClientContext.Current.DomainId,
                TreatmentType = new TreatmentType
                {
                    Id = (short)EnumHelper.GetNumericValue(EnumTreatmentType.EchangeSynchroReception)
                },
                Id = traitementId
            };
            param.TreatmentReports.Add(treatmentReport);

            return param;
        }

        /// <summary>
        /// Affiche la fenêtre de restitution du rapport de synchronisation des deux bases
        /// </summary>
        /// <param name="listeRapport">Rapport de synchronisation à afficher</param>
        private static void AfficherRapportSynchronisation(List<TreatmentReport> listeRapport)
        {
            // Both start null; either may stay null if the service returned only one kind of
            // report.
            TreatmentReport rapportEnvoi = null;
            TreatmentReport rapportReception = null;

            // If several reports share a type, the last one in the list wins.
            foreach (TreatmentReport rapport in listeRapport)
            {
                // Compares the numeric treatment type id with the numeric value of the enum
                // member, the same conversion used when the request was built.
                if (rapport.TreatmentType.Id == EnumHelper.GetNumericValue(EnumTreatmentType.EchangeSynchroEnvoi))
                {
                    // Working on DeepCopy results leaves the loaded list out of the comment
                    // rewrite done in ConstruireRapportFinal.
                    rapportEnvoi = rapport.DeepCopy();
                }

                if (rapport.TreatmentType.Id == EnumHelper.GetNumericValue(EnumTreatmentType.EchangeSynchroReception))
                {
                    rapportReception = rapport.DeepCopy();
                }
            }

            // Reports of any other type are ignored, and nothing is shown when neither kind is
            // found.
            if (rapportEnvoi != null || rapportReception != null)
            {
                TreatmentDetailParameters param = new TreatmentDetailParameters
                {
                    TreatmentReport = ConstruireRapportFinal(rapportEnvoi, rapportReception)
                };

                // Queues the window on the current thread's dispatcher at ApplicationIdle
                // priority, so it opens only after the pending work of the current command has
                // been processed.
                Dispatcher.CurrentDispatcher.BeginInvoke(new System.Action(() =>
                {
                    TreatmentDetailForm.ShowDialog(param);
                }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
            }
        }

        /// <summary>
        /// Construit le rapport final à restituter
        /// </summary>
        /// <param name="rapportEnvoi">Rapport d'envoi de la synchronisation</param>
        /// <param name="rapportReception">Rapport de réception de la synchronisation</param>
        /// <returns>Rapport construit</returns>
        private static TreatmentReport ConstruireRapportFinal(TreatmentReport rapportEnvoi, TreatmentReport rapportReception)
        {
            TreatmentReport rapportFinal = null;

            // Titles are resolved in the current UI culture.
            string titreEnvoi = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesCollaboratif.EchangesCollaboratifMessages.TitreRapportSynchroEnvoi", System.Globalization.CultureInfo.CurrentUICulture);
            string titreReception = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesCollaboratif.EchangesCollaboratifMessages.TitreRapportSynchroReception", System.Globalization.CultureInfo.CurrentUICulture);

            // Exactly one of the two reports may be null here, since the caller only comes here
            // when at least one exists.
            if (rapportReception == null)
            {
                rapportFinal = rapportEnvoi;
                // Prefixes the report's own comment with the send title and one newline.
                rapportFinal.Comment = (titreEnvoi + Environment.NewLine + new String(rapportEnvoi.Comment)).ToCharArray();
            }
            else if (rapportEnvoi == null)
            {
                rapportFinal = rapportReception;
                // Same as the send-only case, with the receive title.
                rapportFinal.Comment = (titreReception + Environment.NewLine + new String(rapportReception.Comment)).ToCharArray();
            }
            else
            {
                // With both reports, the send report is the one kept and its comment receives both
                // texts.
                rapportFinal = rapportEnvoi;
                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                // Each title and comment ends with AppendLine and is followed by an extra newline,
                // so the text reads: send title, blank line, send comment, blank line, receive
                // title, blank line, receive comment.
                sb.AppendLine(titreEnvoi);
                sb.Append(Environment.NewLine);
                sb.AppendLine(new String(rapportEnvoi.Comment));
                sb.Append(Environment.NewLine);
                sb.AppendLine(titreReception);
                sb.Append(Environment.NewLine);
                sb.AppendLine(new String(rapportReception.Comment));

                // Comment is held as a char array, so the assembled text is converted back with
                // ToCharArray.
                rapportFinal.Comment = sb.ToString().ToCharArray();
            }

            return rapportFinal;
        }

        #endregion

        #region Secret SSO
        #region SP167323 - GenererSecretCommand
        /// <summary>
        /// Commande pour créer une nouvelle graine de clé SSO.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ParametrageBellatroCollaboratifUI>>.ViewCommandProperty<SaisieParametrageBellatroCollaboratifUIModule> GenererSecretCommandProperty =
            new ViewBase<ItemOfEntity<ParametrageBellatroCollaboratifUI>>.ViewCommandProperty<SaisieParametrageBellatroCollaboratifUIModule>("GenererSecretCommand",
                (sender, e) => e.EntityView.GenererSecret(),
                (sender, e) => e.CanExecute = EstModificationAutorisee(e.EntityView));

        /// <inheritdoc cref="GenererSecretCommandProperty"/>
        public ViewCommand GenererSecretCommand
        {
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "Property Binding.")]
            get { return GetValue(GenererSecretCommandProperty); }
        }

        /// <summary>
        /// Génère un nouveau secret pour le mécanisme SSO.
        /// </summary>
        private void GenererSecret()
        {
            // Generation goes ahead without asking when no secret exists yet.
            bool doitContinuer = true;

            if (CurrentItem.SecretSSO.IsNotNullOrEmpty())
            {
                // Replacing an existing secret requires the user to confirm, because the old value
                // will no longer match; any answer other than OK cancels.
                doitContinuer = DialogBox.Confirm("ComptaGenerale.Administrations.Collaboratif.Parametrages.SaisieParametrageBellatroCollaboratifUIForm.ConfirmerRegenerationClefSSO") == MessageBoxResult.OK;
            }

            if (doitContinuer)
            {
                // Asks the service to generate a new secret for this domain; the value comes back
                // encrypted, like the one read at load time.
                BusinessResult<string> result = ServiceProviderHelper<IAuthenticationService>.Instance.GenerateSecret(ClientContext.Current.DomainId, RadicalApplication.ComptaGenerale, 1);

                if (CheckBusinessResult(result))
                {
                    string secret = AuthenticationHelper.DecryptSecret(result.Value, ClientContext.Current.DomainId, RadicalApplication.ComptaGenerale);

                    // The decrypted secret is written with SetValueWithoutEdit, whereas the load
                    // path assigns the SecretSSO property directly.
                    CurrentItem.SetValueWithoutEdit(SaisieParametrageBellatroCollaboratifUI.ParametrageBellatroCollaboratifUIView.SecretSSOProperty, secret);
                    // Shows the new secret at once so the user can see what was generated.
                    CurrentItem.EstSecretSSOVisible = true;

                    // Pushes the new key to the collaborative side under a new Guid and the
                    // current user's login.
                    BusinessResult businessResult = ServiceProviderHelper<ISecuriteSynchroService>.Instance.SynchroniserCleSSODepuisComptaSurCollaboratif(Guid.NewGuid(), ClientContext.Current.AuthenticatedUser.Login);
                    if (!businessResult.IsSuccess)
                    {
                        // A failed push is only written to the trace at verbose level; the user is
                        // not told, and the new secret stays in the form.
                        Diagnostics.Trace.WriteLine(businessResult.GetAllViolationMessages(), Diagnostics.TraceLevel.Verbose);
                    }
                }
            }
        }
        #endregion

        #region AfficherSecret
        /// <summary>
        /// Commande pour afficher la secret SSO.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ParametrageBellatroCollaboratifUI>>.ViewCommandProperty<SaisieParametrageBellatroCollaboratifUIModule> AfficherSecretCommandProperty =
            new ViewBase<ItemOfEntity<ParametrageBellatroCollaboratifUI>>.ViewCommandProperty<SaisieParametrageBellatroCollaboratifUIModule>("AfficherSecretCommand",
                (sender, e) => e.EntityView.AfficherSecret(),
                (sender, e) => e.CanExecute = e.EntityView.CurrentItem.SecretSSO.IsNotNullOrEmpty());

        /// <inheritdoc cref="AfficherSecretCommandProperty"/>
        public ViewCommand AfficherSecretCommand
        {
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "Property Binding.")]
            get { return GetValue(AfficherSecretCommandProperty); }
        }

        /// <summary>
        /// Affiche le secret SSO
        /// </summary>
        private void AfficherSecret()
        {
            // Only sets the visibility flag; the secret itself was already loaded or generated.
            CurrentItem.EstSecretSSOVisible = true;
        }
        #endregion

        #region CopierSecret

        /// <summary>
        /// Commande pour copier le secret.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ParametrageBellatroCollaboratifUI>>.ViewCommandProperty<SaisieParametrageBellatroCollaboratifUIModule> CopierSecretCommandProperty =
            new ViewBase<ItemOfEntity<ParametrageBellatroCollaboratifUI>>.ViewCommandProperty<SaisieParametrageBellatroCollaboratifUIModule>("CopierSecretCommand",
                (sender, e) => e.EntityView.CopierSecret(),
                (sender, e) => e.CanExecute = e.EntityView.CurrentItem.SecretSSO.IsNotNullOrEmpty());

        /// <inheritdoc cref="CopierSecretCommandProperty"/>
        [DependOn("CurrentItem.SecretSSO")]
        public ViewCommand CopierSecretCommand
        {
            // The DependOn attribute ties this command to SecretSSO, and its CanExecute is true
            // only while the secret is not empty.
            [System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "Property Binding.")]
            get { return GetValue(CopierSecretCommandProperty); }
        }
        /// <summary>
        /// Copie le secret dans le presse-papiers.
        /// </summary>
        private void CopierSecret()
        {
            // Places the decrypted secret on the clipboard as plain text.
            Clipboard.SetData(DataFormats.Text, CurrentItem.SecretSSO);
        }
        #endregion
        #endregion

        /// <summary>
        /// Vérifie que le paramétrage n'est pas en cours d'utilisation.
        /// </summary>
        /// <param name="context">
        /// Un contexte d'utilisation.
        /// </param>
        /// <returns>
        /// <c>true</c> si le paramétrage n'est pas en cours d'utilisation sinon <c>false</c>.
        /// </returns>        
        public static bool EstModificationAutorisee(IObjectProvider context)
        {
            // Starts false, so every branch that does not reach the TypePoste comparison returns
            // false.
            bool retourOk = false;
            // Outside the Installeur operating mode the answer is always false, whatever the
            // user's rights.
            if (Lanlavik.Compta.Common.ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Installeur)
            {
                // The user must also hold the right to use the collaborative settings.
                if (ManagerDroitsCompta.Droit(Lanlavik.Compta.Common.IdentifiantsFonctionnalites.Modules.Collaboratif.UtilisationParametrageCollaboratif))
                {
                    BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.CO_PrefTransfPS> result;
                    // Loads the post/server transfer preferences through the given context, so
                    // each caller supplies the provider instance.
                    result = context.InstanceFor<Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.TransfertsPosteServeurPrefDataProvider>(
                        Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences.TransfertsPosteServeurPrefDataProvider.Description).ChargerSynthese();
                    // A failed load or missing preferences denies modification.
                    if (result.IsSuccess && result.Value != null)
                    {
                        if (result.Value.TypePoste.HasValue)
                        {
                            // Only a workstation whose post type is Serveur may modify; a post
                            // type that is not set also denies.
                            retourOk = result.Value.TypePoste.Value == Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypePoste.Serveur;
                        }
                        else
                        {
                            retourOk = false;
                        }
                    }
                    else
                    {
                        retourOk = false;
                    }
                }
            }

            return retourOk;
        }

        #region 1353208 - TesterConnexion
        /// <summary>
        /// Méthode exécutée en cliquant sur le bouton tester pour tester l'url.
        /// </summary>
        /// <param name="module">Module parent contenant la méthode</param>
        /// <param name="url">Adresse url à tester</param>
        private static void TesterUrl(SaisieParametrageBellatroCollaboratifUIModule module, string url)
        {
            // An empty or whitespace-only URL shows the not-entered message and does not call the
            // service.
            if (!String.IsNullOrWhiteSpace(url))
            {
                BusinessResult<bool> resultTestUrl = ServiceProviderHelper<IParamCollaboratifService>.Instance.TesterConnexionSiteCollaboratif(url);
                // Service failures are reported here; the success messages below are skipped for
                // them.
                module.CheckBusinessResult(resultTestUrl);
                if (resultTestUrl.IsSuccess)
                {
                    // A successful call can still return false, meaning the site was not reached
                    // at that URL.
                    if (resultTestUrl.Value)
                    {
                        DialogBox.ShowMessage("ComptaGenerale.Administrations.Collaboratif.Parametrages.SaisieParametrageBellatroCollaboratifUIForm.URLConnecte", MessageBoxButton.OK);
                    }
                    else
                    {
                        DialogBox.ShowMessage("ComptaGenerale.Administrations.Collaboratif.Parametrages.SaisieParametrageBellatroCollaboratifUIForm.UrlIncorrecte", MessageBoxButton.OK);
                    }
                }
            }
            else
            {
                DialogBox.ShowMessage("ComptaGenerale.Administrations.Collaboratif.Parametrages.SaisieParametrageBellatroCollaboratifUIForm.URLNonSaisie", MessageBoxButton.OK);
            }
        }
        #endregion

        #region 1353201 - SelectionnerLogo
        /// <summary>
        /// Méthode exécutée en cliquant sur l'image du logo.
        /// </summary>
        /// <param name="e">Arguments de l'évènement.</param>
        private static void ChercherLogo(ViewCommandExecutedEventArgs<SaisieParametrageBellatroCollaboratifUIModule> e)
        {
            // The filter pairs a localized label with the *.BMP pattern, so the dialog offers only
            // bitmap files.
            OpenFileDialog fileDialog = new OpenFileDialog
            {
                Filter = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Collaboratif.Parametrages.SaisieParametrageBellatroCollaboratifUIForm.FichierBitmap") + " | *.BMP"
            };
            bool? result = fileDialog.ShowDialog();
            // A cancelled dialog leaves the current logo unchanged.
            if (result == false)
            {
                return;
            }

            Lanlavik.Wait.ShowWaitStatus();
            string chemin = fileDialog.FileName;
            // FileInfo.Length is in bytes, so any file over 2,048,000 bytes (2000 × 1024) is
            // refused; a 2,048,001-byte file is refused while a 2,048,000-byte file is accepted.
            if (new FileInfo(chemin).Length > 2048000L)
            {
                DialogBox.ShowMessage("ComptaGenerale.Administrations.Collaboratif.Parametrages.SaisieParametrageBellatroCollaboratifUIForm.ImageTropLourde", MessageBoxButton.OK);
                return;
            }

            // The whole file is read into a MemoryStream that stays attached as the image's
            // StreamSource, so the save later copies these exact bytes.
            BitmapImage logoVisuel = CreationImageVisuelle(new MemoryStream(System.IO.File.ReadAllBytes(chemin)));
            // Called on the module instance because this handler is static.
            e.EntityView.ModificationImageVisuelle(logoVisuel);
        }

        /// <summary>
        /// Méthode concernant le modification de l'image visuel.
        /// </summary>
        /// <param name="logoVisuel">
        /// Logo à afficher.
        /// </param>
        private void ModificationImageVisuelle(BitmapImage logoVisuel)
        {
            // Entering edit first makes the new logo count as a pending change that the user can
            // save or cancel.
            this.BeginEdit();
            // Set before the update so that MiseAJourVisuelLogo sees the logo as modified.
            EstLogoModifie = true;
            MiseAJourVisuelLogo(logoVisuel);
        }

        /// <summary>
        /// Création de l'image visuel.
        /// </summary>
        /// <param name="imageStream">
        /// Image source.
        /// </param>
        /// <returns>Le logo en format BitmapImage</returns>
        private static BitmapImage CreationImageVisuelle(Stream imageStream)
        {
            // Both the stored logo and a picked file go through this method, so they are decoded
            // with the same options.
            BitmapImage logoVisuel = new BitmapImage();
            logoVisuel.BeginInit();
            // Colour profiles embedded in the file are not applied when decoding.
            logoVisuel.CreateOptions = BitmapCreateOptions.IgnoreColorProfile;
            logoVisuel.StreamSource = imageStream;
            // OnLoad decodes the whole image at EndInit instead of reading the stream on demand
            // while it is displayed.
            logoVisuel.CacheOption = BitmapCacheOption.OnLoad;
            logoVisuel.EndInit();
            return logoVisuel;
        }

        /// <summary>
        /// Mise à jour de l'image visuel.
        /// </summary>
        /// <param name="imageLogo">
        /// Logo à afficher.
        /// </param>
        private void MiseAJourVisuelLogo(BitmapImage imageLogo)
        {
            // At load time EstLogoModifie is normally still false, so showing the stored logo does
            // not start an edit.
            if (EstLogoModifie)
            {
                this.BeginEdit();
            }

            // Replacing Logo also replaces the StreamSource that the next save reads.
            this.Logo = imageLogo;
        }
        #endregion
        #endregion
    }
}

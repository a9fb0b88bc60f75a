/*
 * Builds the commands behind the post-to-server transfer menu entries and runs their handlers:
 * receiving updates, viewing updates, sending updates, switching the server connection, opening
 * the manual folder transfer window and backing up folders. Receiving and sending fill a parameter
 * object from the client context and stored workstation settings, attach the shared cancel handler
 * to a GestionTransfMaJ monitor, run the transfer and pass the report list to
 * AfficherRapportTraitement. That method shows any violations, loads update details by id in
 * batches and opens the modal report. Backup does the same with GestionTransfPS, taking
 * destination, recipients and folder types from preferences keyed by machine name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using Lanlavik.CFGIP.Common.ConfigurationClient;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Moniteurs;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes;
using Lanlavik.Compta.Menus;
using Lanlavik.ComponentModel;
using Lanlavik.Diagnostics;
using Lanlavik.Data;
using Lanlavik.IO;
using Lanlavik.ServiceModel;
using Lanlavik.Progiciel.ServiceModel;
using IwData = Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Compta.Common;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs;
using Lanlavik.Windows.Host;
using Lanlavik.Security;
using Server = Lanlavik.CFGIP.Common;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Has no fields; all of its state lives in the client context, the services it calls and the
    /// monitors it creates per run.
    /// </summary>
    public static class LanceurTransfPS
    {
        /// <summary>
        /// Shows the violations first, then builds the report from Value even when IsSuccess is
        /// false. So a partly failed transfer can still open the report window, but only if some
        /// rows exist and the detail load succeeds.
        /// </summary>
        private static void AfficherRapportTraitement(IwData.BusinessResult<List<RapportMiseAJour>> resultatTransfertMaJs, TypeRapportTransfPS typeRapportTransfertPS)
        {
            if (!resultatTransfertMaJs.IsSuccess)
            {
                // Builds one warning text where the first message has no prefix and later ones
                // start with "- ", each ending with a newline; two violations X and Y give "X",
                // newline, "- Y", newline.
                StringBuilder sbErreurs = new StringBuilder();
                foreach (var violation in resultatTransfertMaJs.Violations)
                {
                    if (!sbErreurs.IsEmpty())
                    {
                        sbErreurs.Append("- ");
                    }
                    sbErreurs.Append(violation.Message);
                    sbErreurs.Append(Environment.NewLine);
                }
                DialogBox.Warning(sbErreurs.ToString());
            }

            #region Affichage du rapport de transfert

            List<string> idMajAConsulter = new List<string>();
            List<RapportTransfPSUI> lstRapportTransfertPS = new List<RapportTransfPSUI>();
            RapportTransfPSUI rapportTransfPS = null;
            // With a null or empty Value no report window opens at all, even after the warning
            // above.
            if (resultatTransfertMaJs.Value != null && resultatTransfertMaJs.Value.Count > 0)
            {
                // Updates in state Recue are left out of both the id list and the report rows, so
                // only the other states reach the window.
                foreach (var rapportTrtMajTransferees in resultatTransfertMaJs.Value.Where(rapportMiseAJour => rapportMiseAJour.EtatMiseAJour != EtatMiseAJour.Recue))
                {
                    idMajAConsulter.Add(rapportTrtMajTransferees.IdMiseAJour);

                    rapportTransfPS = new RapportTransfPSUI();
                    rapportTransfPS.Statut = rapportTrtMajTransferees.Statut;
                    rapportTransfPS.Commentaire = rapportTrtMajTransferees.Commentaire;
                    rapportTransfPS.Destination = rapportTrtMajTransferees.IdMiseAJour;
                    lstRapportTransfertPS.Add(rapportTransfPS);
                }

                // Starts as a result holding an empty list, so the success and count checks below
                // still work when no id had to be loaded.
                var resultChargerListeMAJ = new IwData.BusinessResult<List<MiseAJour>>()
                {
                    Value = new List<MiseAJour>()
                };

                if (idMajAConsulter.Count > 0)
                {
                    // Ids go to the service in groups made by Partition(1000) instead of one call.
                    // After each Merge the accumulated result is checked, and the first failing
                    // group stops the loop before its values are added. That failure then skips
                    // the whole report below.
                    foreach (var lstIdMaj in idMajAConsulter.Partition(1000))
                    {
                        var resultatChargerListeMAJTemp = ServiceProviderHelper<ITransfPSService>.Instance.ChargerListeMiseAJour(lstIdMaj);
                        resultChargerListeMAJ.Merge(resultatChargerListeMAJTemp);
                        if (!resultChargerListeMAJ.IsSuccess)
                        {
                            break;
                        }

                        if (resultatChargerListeMAJTemp.Value != null)
                        {
                            resultChargerListeMAJ.Value.AddRange(resultatChargerListeMAJTemp.Value);
                        }
                    }
                }

                if (resultChargerListeMAJ.IsSuccess)
                {
                    if (resultChargerListeMAJ.Value.Count > 0)
                    {
                        foreach (var miseAJour in resultChargerListeMAJ.Value)
                        {
                            rapportTransfPS = null;
                            // Matching ignores case and takes the first row with that destination.
                            // Because a matched row's destination is cleared, a second record with
                            // the same id can only match another row that still holds it.
                            rapportTransfPS = lstRapportTransfertPS.FirstOrDefault(r => string.Compare(r.Destination, miseAJour.IdMiseAJour, StringComparison.OrdinalIgnoreCase) == 0);
                            if (rapportTransfPS != null)
                            {
                                // The row gets the file name as its folder code and the localized
                                // name of the update type.
                                string typeMAJ = miseAJour.TypeMiseAJour.GetResourceString();
                                rapportTransfPS.CodeDossier = miseAJour.NomFichier;
                                rapportTransfPS.TypeMiseAJour = typeMAJ;
                                rapportTransfPS.Destination = null;
                            }
                        }
                    }

                    // Opened modally, and only when every detail load succeeded; rows never
                    // matched keep empty code and type.
                    UIFormProxy<ConsultationRapportTransfPSFormProxy>.Instance.ShowModal(lstRapportTransfertPS, typeRapportTransfertPS);
                }
            }

            #endregion
        }

        /// <summary>
        /// Each factory binds a command name and owner type to one private handler below and keeps
        /// nothing itself, so it can be called once per owner type.
        /// </summary>
        public static DelegateCommand CreerDelegateCommandOuvrirFenetreTransfPSDossierManuel(Type commandOwnerType)
        {
            return new DelegateCommand("TransfPSDossierManuelCommand", commandOwnerType,
                                       TransfPSDossierManuelCommandExecuted);
        }

        public static DelegateCommand CreerDelegateCommandModifConnexionServices(Type commandOwnerType)
        {
            return new DelegateCommand("ModifConnexionServicesCommand", commandOwnerType,
                                       ModifConnexionServicesCommandExecuted);
        }

        public static DelegateCommand CreerDelegateCommandTransfPSReceptionMiseAJour(Type commandOwnerType)
        {
            return new DelegateCommand("TransfPSReceptionMiseAJourCommand", commandOwnerType,
                                       TransfPSReceptionMiseAJourCommandExecuted);
        }

        public static DelegateCommand CreerDelegateCommandTransfPSConsultationMiseAJour(Type commandOwnerType)
        {
            return new DelegateCommand("TransfPSConsultationMiseAJourCommand", commandOwnerType,
                                       TransfPSConsultationMiseAJourCommandExecuted);
        }

        public static DelegateCommand CreerDelegateCommandTransfPSEnvoyerMiseAJour(Type commandOwnerType)
        {
            return new DelegateCommand("TransfPSEnvoyerMiseAJourCommand", commandOwnerType,
                                       TransfPSEnvoyerMiseAJourCommandExecuted);
        }

        public static DelegateCommand CreerDelegateCommandTransfPSSauvegardeDossier(Type commandOwnerType)
        {
            return new DelegateCommand("TransfPSSauvegardeDossierCommand", commandOwnerType,
                                       TransfPSSauvegardeDossierCommandExecuted);
        }

        #region Transferer une mise a jour
        /// <summary>
        /// When the workstation settings fail to load or are null, the server name stays empty and
        /// SourceTransfert stays null, and reception still runs with those values.
        /// </summary>
        private static void TransfPSReceptionMiseAJourCommandExecuted(object parameter)
        {
            DestinationTransfert? sourceMaj = null;
            var resultat = ServeurDataProvider.ChargeParametrageTransfPSPosteCourant();
            string nomServeurMaj = string.Empty;
            if (resultat.IsSuccess && resultat.Value != null)
            {
                nomServeurMaj = resultat.Value.NomServeurMaj;
                sourceMaj = TransfertPSRules.GetTypeSourceServeurMaJ(resultat.Value.ServeurReceptionMaj, nomServeurMaj);
            }

            // CheminDossiers is the parent of the database path, e.g. a database at C:\Data\Base\X
            // gives C:\Data\Base. WindowsMode is false here, unlike the send handler.
            TransfPSParametreReceptionMaJ parametreReceptionMaJ = new TransfPSParametreReceptionMaJ
            {
                CodeCollaborateur = ClientContext.Current.AuthenticatedUser.Login,
                NomServeurAutre = nomServeurMaj,
                WindowsMode = false,
                CheminApplicatif = Path.GetDirectoryName(PathUtils.GetCurrentAssemblyPath()),
                CheminDossiers = new DirectoryInfo(ClientContext.Current.DataBaseName).Parent.FullName,
                CheminRepertoireRapport = string.Empty,
                SourceTransfert = sourceMaj
            };

            // The same folders path is computed again and passed to the GestionTransfMaJ
            // constructor.
            var pathDossiersDir = new DirectoryInfo(ClientContext.Current.DataBaseName).Parent.FullName;
            var gestionTransfMaJ = new GestionTransfMaJ(pathDossiersDir);
            // Any exception from reception or from the report is traced and shown as a warning.
            // The finally block detaches the static cancel handler from this run's monitor whether
            // or not the run succeeded.
            try
            {
                gestionTransfMaJ.MoniteurTransfPS.RequestCancel += MoniteurTransfPSMAJ_RequestCancel;
                var resultatTransfertMaJs = gestionTransfMaJ.ReceptionMaJViaTransfertPS(true, parametreReceptionMaJ);
                AfficherRapportTraitement(resultatTransfertMaJs, TypeRapportTransfPS.Reception);
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
                DialogBox.Warning(ex.Message);
            }
            finally
            {
                gestionTransfMaJ.MoniteurTransfPS.RequestCancel -= MoniteurTransfPSMAJ_RequestCancel;
            }
        }
        #endregion

        #region Afficher les mises a jour
        private static void TransfPSConsultationMiseAJourCommandExecuted(object obj)
        {
            UIFormProxy<ConsultationMiseAJourFormProxy>.Instance.Show();
        }
        #endregion

        #region Transferer le dossier
        /// <summary>
        /// Nothing happens unless the user answers Yes; the dialog defaults to No. The destination
        /// server name is empty and SourceTransfert is null for this send.
        /// </summary>
        private static void TransfPSEnvoyerMiseAJourCommandExecuted(object obj)
        {
            if (DialogBox.ShowMessage(
                    ApplicationResources.Instance.GetStringByLanguage(
                        "ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.ConfirmerTraitementEnvoieMiseAJour",
                        CultureInfo.CurrentUICulture), MessageBoxButton.YesNo, MessageBoxResult.No) ==
                MessageBoxResult.Yes)
            {
                TransfPSParametreEnvoieMaJ parametreEnvoieMaJ = new TransfPSParametreEnvoieMaJ
                                                                    {
                                                                        CodeCollaborateur = ClientContext.Current.AuthenticatedUser.Login,
                                                                        NomServeurDestination = "",
                                                                        WindowsMode = true,
                                                                        CheminApplicatif = Path.GetDirectoryName(PathUtils.GetCurrentAssemblyPath()),
                                                                        CheminDossiers = Path.GetDirectoryName(ClientContext.Current.DataBaseName),
                                                                        SourceTransfert = null
                                                                    };

                // Starts as an empty result so that the finally block has something to pass to the
                // report. There is no catch here, so an exception from the send still propagates
                // after the report step and the detach.
                var resultatTransfertMaJs = new IwData.BusinessResult<List<RapportMiseAJour>>();
                var gestionTransfMaJ = new GestionTransfMaJ();

                try
                {
                    gestionTransfMaJ.MoniteurTransfPS.RequestCancel += MoniteurTransfPSMAJ_RequestCancel;
                    resultatTransfertMaJs = gestionTransfMaJ.EnvoyerMiseAJourAvecSuiviTransfert(true, parametreEnvoieMaJ);
                }
                finally
                {
                    AfficherRapportTraitement(resultatTransfertMaJs, TypeRapportTransfPS.Envoi);
                    gestionTransfMaJ.MoniteurTransfPS.RequestCancel -= MoniteurTransfPSMAJ_RequestCancel;
                }
            }
        }
        #endregion

        #region Gestion Abandon Action
        /// <summary>
        /// Raised by a transfer monitor when cancellation is requested. It asks the user only while
        /// no abandonment is recorded, so a second request after a Yes asks nothing. The question
        /// text depends on EstSuiviDossier: the folder-tracking wording or the update-reception
        /// wording.
        /// </summary>
        private static void MoniteurTransfPSMAJ_RequestCancel(object sender, ProcessMonitorRequestEventArgs<TreatmentReport, ContexteMoniteurTransfPS> e)
        {
            if (e.Context != null)
            {
                if (e.Context.DemandeAbandon == false)
                {
                    string resourceName;
                    if (e.Context.EstSuiviDossier)
                    {
                        resourceName = "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.AnnulationTraitementDossier";
                    }
                    else
                    {
                        resourceName = "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.AnnulationReceptionMAJ";
                    }
                    
                    if (DialogBox.ShowMessage(ApplicationResources.Instance.GetStringByLanguage(resourceName, CultureInfo.CurrentUICulture), MessageBoxButton.YesNo,
                                              MessageBoxResult.No) == MessageBoxResult.Yes)
                    {
                        e.Context.DemandeAbandon = true;
                    }
                    else
                    {
                        // When the user answers No, the report below is left as it is.
                        e.Context.DemandeAbandon = false;
                    }

                    // On Yes, the current treatment report takes the text of the global transfer
                    // report as its comment and is marked Canceled through
                    // RapportTraitementHelper.
                    if (e.CurrentValue != null && e.Context.DemandeAbandon)
                    {
                        e.CurrentValue.Comment = e.Context.RapportTransfertGlobal.ToCharArray();
                        RapportTraitementHelper.ModifierEtat(e.CurrentValue, TreatmentState.Canceled);
                    }
                }
            }
            else
            {
                // With no context there is nothing to ask about, so the monitor's current value is
                // cleared instead.
                e.CurrentValue = null;
            }
        }
        #endregion

        #region Changer de serveur
        /// <summary>
        /// Refuses to switch while any tab is open in the default presenter, and returns before
        /// subscribing anything.
        /// </summary>
        private static void ModifConnexionServicesCommandExecuted(object parameter)
        {
            if (UIManager.DefaultPresenter.Count > 0)
            {
                DialogBox.Warning("MenuRuban.MessageAvertissementOngletsOuverts");
                return;
            }

            // The authentication callback is attached only for the duration of SwitchConfiguration
            // and removed in finally, even on exception. So only a login made during this switch
            // triggers the reload below.
            ConfigurationClientTraitement.OnAuthenticationSuccess += ConfigurationClientTraitement_OnAuthenticationSuccess;

            try
            {
                ConfigurationClientTraitement.SwitchConfiguration();
            }
            finally
            {
                ConfigurationClientTraitement.OnAuthenticationSuccess -= ConfigurationClientTraitement_OnAuthenticationSuccess;
            }
        }

        /// <summary>
        /// After a successful login it asks the server for the common database name and stores it
        /// in the client context. Only then does it reload caches and rights through a fresh
        /// ObjectContext and open the folder choice.
        /// </summary>
        private static void ConfigurationClientTraitement_OnAuthenticationSuccess(object sender, EventArgs e)
        {
            var result = new IwData.BusinessResult();
            var resultat = ServiceProviderHelper<Server.ISQLHelpersService>.Instance.DonnerNomBaseCommune();
            result.Merge(resultat);
            // If the name lookup fails, nothing below runs and no message is shown from here.
            if (result.IsSuccess)
            {
                ClientContext.Current.DataBaseName = resultat.Value;

                IObjectProvider provider = new ObjectContext(null);
                PrechargeurCaches.Instance.Lancer(provider, true);
                ManagerDroitsCompta.MettreAJourDroits(provider);
                result.Merge(UIFormProxy<ChoixEntreeDossierFormProxy>.Instance.LancerChoixDossier(null));
                // HasViolations can hold messages even when the result is successful, so these are
                // shown as well as errors.
                if (result.HasViolations())
                {
                    UIBusinessResultHelper.ShowViolations(result);
                }
            }
        }
        #endregion

        #region Ouverture des fenetres du Transfert Poste Serveur Dossier Manuel
        /// <summary>
        /// The PS settings file and the WebTransfert settings file are each merged from both the
        /// folder update directory and the base update directory, four calls in all. All of this
        /// runs before the modal window opens.
        /// </summary>
        private static void TransfPSDossierManuelCommandExecuted(object parameter)
        {
            string repertoireSortieMajDossier = ApplicationHelper.CheminRepertoireMaj;
            string repertoireSortieMajBase = ApplicationHelper.CheminRepertoireMajBase;

            TransfPSHelper.IntegrerFichierParametragePSDepuisMaj(repertoireSortieMajDossier);
            TransfPSHelper.IntegrerFichierParametragePSDepuisMaj(repertoireSortieMajBase);

            TransfPSHelper.IntegrerFichierParametrageWebTransfertDepuisMaj(repertoireSortieMajDossier);
            TransfPSHelper.IntegrerFichierParametrageWebTransfertDepuisMaj(repertoireSortieMajBase);

            UIFormProxy<TransfPSDossierFormProxy>.Instance.ShowModal(null, null);
        }
        #endregion

        #region Sauvegarder le dossier

        /// <summary>
        /// Maps a folder type to its backup flag. Types with no case of their own fall back to
        /// DossierTravail, as does DossierTravail itself.
        /// </summary>
        private static TypeDossierSauvegarde DonnerCorrespondanceTypeDossierSvg(TypeDossier type)
        {
            TypeDossierSauvegarde typeDossierSvg;
            switch (type)
            {
                case TypeDossier.Societe:
                    typeDossierSvg = TypeDossierSauvegarde.Dossier;
                    break;
                case TypeDossier.DossierTravail:
                    typeDossierSvg = TypeDossierSauvegarde.DossierTravail;
                    break;
                case TypeDossier.Reference:
                    typeDossierSvg = TypeDossierSauvegarde.Referentiel;
                    break;
                case TypeDossier.BanqueCommune:
                    typeDossierSvg = TypeDossierSauvegarde.BanqueCommune;
                    break;
                default:
                    typeDossierSvg = TypeDossierSauvegarde.DossierTravail;
                    break;
            }
            return typeDossierSvg;
        }

        /// <summary>
        /// Builds the backup parameters from three sources in turn: the workstation transfer
        /// settings, the WebTransfert preferences when that mode applies, and the backup
        /// preferences. It then runs the backup of all folders.
        /// </summary>
        private static void TransfPSSauvegardeDossierCommandExecuted(object parameter)
        {
            GestionTransfPS gestionTransfPS = new GestionTransfPS();
            gestionTransfPS.MoniteurTransfPS.RequestCancel += MoniteurTransfPSMAJ_RequestCancel;

            TransfPSParametreEnvoi parametreEnvoi = new TransfPSParametreEnvoi();
            string nomServeur = string.Empty;
            // Serveur is kept when the settings fail to load or are null, or when neither the
            // WebTransfert mode nor LieuSvg is set.
            DestinationTransfert destinationTransfert = DestinationTransfert.Serveur;
            var resultatPrefTransfert = ServeurDataProvider.ChargeParametrageTransfPSPosteCourant();
            if (resultatPrefTransfert.IsSuccess && resultatPrefTransfert.Value != null)
            {
                // WebTransfert mode wins over LieuSvg. Otherwise WS and AutreDossier both give
                // Serveur, Disque gives Disque, and AutreDisque gives Autre together with the
                // backup server name.
                if (resultatPrefTransfert.Value.ModeTransfert.HasValue && resultatPrefTransfert.Value.ModeTransfert.Value == ModeTransf.WebTransfert)
                {
                    destinationTransfert = DestinationTransfert.WebTransfert;
                }
                else if (resultatPrefTransfert.Value.LieuSvg.HasValue)
                {
                    switch (resultatPrefTransfert.Value.LieuSvg.Value)
                    {
                        case TypeServeur.WS:
                            destinationTransfert = DestinationTransfert.Serveur;
                            break;
                        case TypeServeur.Disque:
                            destinationTransfert = DestinationTransfert.Disque;
                            break;
                        case TypeServeur.AutreDossier:
                            destinationTransfert = DestinationTransfert.Serveur;
                            break;
                        case TypeServeur.AutreDisque:
                            destinationTransfert = DestinationTransfert.Autre;
                            nomServeur = resultatPrefTransfert.Value.NomServeurSvg;
                            break;
                    }
                }
                // Folder filters come from the same settings: modified since the last transfer,
                // plus one flag for each work type (Atelier, Bureau, Poste) in the work-request
                // list.
                parametreEnvoi.DossiersVises.DossiersModifiesSuiteDernierTransfert = resultatPrefTransfert.Value.DossiersModifies;
                if (resultatPrefTransfert.Value.DossiersAvecDmdTrv != null)
                {
                    if (resultatPrefTransfert.Value.DossiersAvecDmdTrv.Contains(TypeTravaux.Atelier))
                    {
                        parametreEnvoi.DossiersVises.DossiersDemandeAtelier = true;
                    }
                    if (resultatPrefTransfert.Value.DossiersAvecDmdTrv.Contains(TypeTravaux.Bureau))
                    {
                        parametreEnvoi.DossiersVises.DossiersDemandeBureau = true;
                    }
                    if (resultatPrefTransfert.Value.DossiersAvecDmdTrv.Contains(TypeTravaux.Poste))
                    {
                        parametreEnvoi.DossiersVises.DossiersDemandePoste = true;
                    }
                }
            }

            parametreEnvoi.CodeCollaborateur = ClientContext.Current.AuthenticatedUser.Login;
            parametreEnvoi.DestinationTransfert = destinationTransfert;
            parametreEnvoi.DifferenceMaJ = -1;
            parametreEnvoi.TypeTransfert = Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert.Sauvegarde;
            if (destinationTransfert == DestinationTransfert.WebTransfert)
            {
                // WebTransfert preferences are read for this machine name. A missing
                // TypeDestinataire leaves the parameter's own value, which the Personne test below
                // then uses.
                var resultatPrefWebTransfert = ServiceProviderHelper<IWebTransfertPrefService>.Instance.ChargerSynthesePreferenceValeur(
                    Environment.MachineName);
                if (resultatPrefWebTransfert.IsSuccess && resultatPrefWebTransfert.Value != null)
                {
                    if (resultatPrefWebTransfert.Value.TypeDestinataire.HasValue)
                    {
                        parametreEnvoi.TypeDestinataireWebTransfert = resultatPrefWebTransfert.Value.TypeDestinataire.Value;
                    }
                    // For a person, the recipient name is the collaborator code looked up by id.
                    // It stays empty when no id is stored or the lookup fails, and is otherwise
                    // the stored recipient text as is.
                    if (parametreEnvoi.TypeDestinataireWebTransfert == Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.TypeDestinataireTransfert.Personne)
                    {
                        string nomDestinataire = String.Empty;
                        if (resultatPrefWebTransfert.Value.DestinataireColla.HasValue)
                        {
                            var resultatColla = ServiceProvider.Instance.GetService<ICollaborateursServiceV1>().LireCollaborateur(
                                    ExternalServicesHelper.ExternalContextV1, resultatPrefWebTransfert.Value.DestinataireColla.Value);
                            if (resultatColla.IsSuccess && resultatColla.Value != null)
                            {
                                nomDestinataire = resultatColla.Value.Code;
                            }
                        }
                        parametreEnvoi.NomDestinataireWebTransfert = nomDestinataire;
                    }
                    else
                    {
                        parametreEnvoi.NomDestinataireWebTransfert = resultatPrefWebTransfert.Value.Destinataire;
                    }
                    
                }
            }
            else if (destinationTransfert == DestinationTransfert.Autre)
            {
                // The Autre destination carries the server name taken from the AutreDisque
                // setting.
                parametreEnvoi.NomServeurAutre = nomServeur;
            }

            // Each folder type in the backup preferences is mapped and ORed into TypeDossier. For
            // example, Societe and Reference give Dossier | Referentiel, and Societe and an
            // unlisted type give Dossier | DossierTravail.
            var resultatPreferenceSvg = ServiceProviderHelper<ISauvegardePrefService>.Instance.ChargerSynthesePreferenceValeur(Environment.MachineName);
            if (resultatPreferenceSvg.IsSuccess && resultatPreferenceSvg.Value != null)
            {
                List<TypeDossier> typedossier = resultatPreferenceSvg.Value.SvgDossiers;
                if (typedossier != null && typedossier.HasElement())
                {
                    for (int i = 0; i < typedossier.Count; i++)
                    {
                        parametreEnvoi.DossiersVises.TypeDossier |= DonnerCorrespondanceTypeDossierSvg(typedossier[i]);
                    }
                }
            }

            // The static backup command on SauvegardeHelper is set before the run; it is shared
            // state, so it stays set after this handler returns.
            SauvegardeHelper.CommandeSauvegarde = CommandMenuManager.SauvegarderDossierAutomatiqueCommand;
            var resultatSvg = gestionTransfPS.SuitSauvegardeTousLesDossiers(parametreEnvoi);

            // Same prefix rule as the report warning, but no newline is added, so two violations X
            // and Y show as "X- Y".
            if (!resultatSvg.IsSuccess)
            {
                StringBuilder sbErreurs = new StringBuilder();
                foreach (var violation in resultatSvg.Violations)
                {
                    if (!sbErreurs.IsEmpty())
                    {
                        sbErreurs.Append("- ");
                    }
                    sbErreurs.Append(violation.Message);
                }
                DialogBox.Warning(sbErreurs.ToString());
            }
        }
        #endregion
    }
}

/*
 * Sends a batch of accounting folders to a server or to web transfer, and writes a dated text
 * report of the run. The send method loads the transfer preferences, checks that sending is
 * allowed and, for a station tied to a central server, checks version coherence. It then walks the
 * folder codes one at a time: it loads each folder, decides whether it must go out, prepares and
 * sends its package, and updates the processing report. The helpers below open, fill and close the
 * report file. The send path and these helpers share the fields _parametreAction,
 * _identifiantTransfert, PrefTransfPS, FichierRapport, CheminFichierRapport and
 * TaillePaquetDossierCourant. The report file must be opened before the loop, filled during it and
 * finalised in the closing finally block.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Moniteurs;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.WebTransfert;
using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Diagnostics;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.ServiceModel;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using Lanlavik.Compta.External;
using Lanlavik.Progiciel.Data;
using Lanlavik.ServiceModel.Description;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    public partial class GestionTransfPS : GestionTransfertBase
    {
        /// <summary>
        /// Builds one BusinessResult for the whole batch by merging the setup results, the
        /// per-folder end processing and the closing steps. It throws only on bad arguments, and
        /// every other failure comes back as violations. If setup fails, it writes a global error
        /// line to the report and returns before any folder is touched.
        /// </summary>
        private BusinessResult EnvoiDossierParTransfertPS(TransfPSParametreEnvoi parametreAction)
        {
            if (parametreAction == null)
            {
                throw new ArgumentNullException("parametreAction", "Sans paramétrage, l'envoi(s) ne peut(peuvent) avoir lieu !");
            }
            // A destination of AutreServeur needs a server name, and an empty string counts as
            // missing. The other destinations need no name.
            if (parametreAction.DestinationTransfert == DestinationTransfert.AutreServeur && string.IsNullOrEmpty(parametreAction.NomServeurAutre))
            {
                throw new ArgumentException("La destination du dossier doit être fourni et être compléte.", "parametreAction");
            }

            // Kept in a field because the loop below steps through the folders with
            // IndexDossierCourant on this object, and the closing finally block adjusts that
            // index.
            _parametreAction = parametreAction;
            BusinessResult resultat = new BusinessResult();
            // InitPrefTransfPS loads only when PrefTransfPS is still null, so preferences loaded
            // earlier are reused. A load failure becomes a violation and makes the early return
            // below happen.
            resultat.Merge(InitPrefTransfPS());

            // Only a plain workstation whose preference explicitly forbids sending is blocked. A
            // null EnvoiDossiersAutorises does not block. The error does not stop the rest of the
            // setup, but it sends control to the early return.
            if (PrefTransfPS != null
                && PrefTransfPS.TypePoste.HasValue
                && PrefTransfPS.TypePoste.Value == TypePoste.Poste
                && PrefTransfPS.EnvoiDossiersAutorises.HasValue
                && !PrefTransfPS.EnvoiDossiersAutorises.Value)
            {
                resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurAutorisationEnvoiDossier, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurAutorisationEnvoiDossier");
            }

            // A station counts as set up for a central server when it is the central server or
            // holds a URL to one. Otherwise the preferences are reloaded from the file, and
            // PrefTransfPS is replaced only when that load succeeds with a value.
            bool parametrageServeurCentral = PrefTransfPS != null
                && PrefTransfPS.TypePoste.HasValue
                && (PrefTransfPS.TypePoste.Value == TypePoste.ServeurCentral || !string.IsNullOrWhiteSpace(PrefTransfPS.UrlAccesServeurCentral));
            if (!parametrageServeurCentral)
            {
                BusinessResult<CO_PrefImportTPS> prefImport = ChargementPreferencePosteCourantDepuisFichier(parametreAction);
                resultat.Merge(prefImport);
                if (prefImport.IsSuccess && prefImport.Value != null)
                {
                    PrefTransfPS = prefImport.Value.PreferencesTranfPS;
                }
            }

            // Only the WebTransfert destination selects web mode. The local and other-server
            // destinations both use the workstation-to-server mode, which governs the version
            // check, the end processing and the update integration below.
            ModeTransf modeTransfert = parametreAction.DestinationTransfert == DestinationTransfert.WebTransfert
                ? ModeTransf.WebTransfert
                : ModeTransf.TransfertPosteServeur;

            // The version check runs only while everything has succeeded so far, and only for a
            // station that is not the central server, has a central server URL, and is not in web
            // mode. On success the common settings are refreshed from the central server. A site
            // server then also looks up its own characteristics by machine name and registers
            // them.
            if (resultat.IsSuccess
                && PrefTransfPS != null
                && PrefTransfPS.TypePoste.HasValue
                && PrefTransfPS.TypePoste.Value != TypePoste.ServeurCentral
                && !string.IsNullOrWhiteSpace(PrefTransfPS.UrlAccesServeurCentral)
                && modeTransfert == ModeTransf.TransfertPosteServeur)
            {
                BusinessResult coherenceVersion = TransfPSServiceProxy.VerifierCoherenceVersionServeurCentral(ClientContext.Current, PrefTransfPS, _contexte == null, true, true, TransfPSPrefRules.EstTransfertPatchSetupPosteTravailActif(PrefTransfPS));
                resultat.Merge(coherenceVersion);
                if (coherenceVersion.IsSuccess)
                {
                    resultat.Merge(MiseAJourParametrageCommunDepuisServeurCentral(PrefTransfPS.TypePoste.Value, null));
                    if (PrefTransfPS.TypePoste == TypePoste.ServeurSite)
                    {
                        BusinessResult<ServeurTransfert> caracteristiquesServeur = ServeurDataProvider.ChargeCaracteristiquesServeur(Environment.MachineName, ContexteTypeServeur.Transfert);
                        resultat.Merge(caracteristiquesServeur);
                        if (caracteristiquesServeur.IsSuccess && caracteristiquesServeur.Value != null)
                        {
                            resultat.Merge(Lanlavik.ServiceModel.ServiceProviderHelper<ITransfertsPosteServeurService>.Instance.EnregistrerCaracteristiquesServeurTransfert(caracteristiquesServeur.Value));
                        }
                    }
                }
            }

            // Progress is reset before any folder is counted. With no monitoring context, progress
            // and the monitor are skipped throughout.
            if (_contexte != null)
            {
                _contexte.AvanceeGlobale = 0d;
            }
            // The report file is opened only for a real send with a report directory. The closing
            // finally block finalises it under the same two conditions, so both tests must stay
            // matched.
            if (!string.IsNullOrEmpty(parametreAction.CheminRepertoireRapport) && !parametreAction.DemandeSauvegarde)
            {
                InitialiseFichierRapportEnvoi(parametreAction.CheminRepertoireRapport);
            }

            // Holds the codes of folders that finished or were stopped by the user. The finally
            // block uses it to spot a folder that left the try early, and it is passed to the
            // batch end processing and the update integration.
            List<string> dossiersTraites = new List<string>();
            try
            {
                // Returning here still runs the outer finally block, so the report is finalised,
                // monitoring is closed and the update integration is still launched for standard
                // transfers.
                if (!resultat.IsSuccess)
                {
                    if (!string.IsNullOrEmpty(parametreAction.CheminRepertoireRapport))
                    {
                        UpdateFichierRapport(resultat);
                    }
                    return resultat;
                }

                int nbDossiers = _parametreAction.CodesDossiers.Count;
                if (_contexte != null)
                {
                    _contexte.DebuteTraitementNouvelElement = true;
                }

                // For a backup request, the first folder keeps the transfer identifier already in
                // place. The flag is cleared at the top of each pass, so every later folder, and
                // every folder of a plain send, gets a new Guid.
                bool conserveIdentifiantTransfert = parametreAction.DemandeSauvegarde;
                bool arretUtilisateur = false;
                bool erreurRepertoireSauvegarde = false;
                string messageErreurRepertoire = string.Empty;
                // The backup directory is tested once before the loop. If the test returns a
                // message, every folder receives that error and a warning in the processing
                // report, and its remaining steps are skipped.
                if (!string.IsNullOrEmpty(PrefTransfPS.SvgRepertoireLocal))
                {
                    messageErreurRepertoire = SauvegardeHelper.TestCreationRepertoireSauvegarde(PrefTransfPS.SvgRepertoireLocal);
                    if (!string.IsNullOrEmpty(messageErreurRepertoire))
                    {
                        erreurRepertoireSauvegarde = true;
                    }
                }

                string messageRapport = string.Empty;
                // The index lives on _parametreAction, so the loop leaves it equal to the folder
                // count. For three folders it ends at 3, and the outer finally block brings it
                // back to 2, the index of the last folder.
                for (_parametreAction.IndexDossierCourant = 0; _parametreAction.IndexDossierCourant < nbDossiers; _parametreAction.IndexDossierCourant++)
                {
                    // Defaults to true. PrepaEtEnvoiDossier can set it to false through its out
                    // parameter, and then a successful folder skips the processing-report update
                    // in the finally block.
                    bool majRapportTraitement = true;
                    BusinessResult resultatDossier = new BusinessResult();
                    DateTime debutTransfert = DateTime.Now;
                    string nomPaquet = null;
                    // Reset for each folder, so the report line shows 0 when no package was built
                    // for this folder.
                    TaillePaquetDossierCourant = 0L;
                    if (!conserveIdentifiantTransfert)
                    {
                        _identifiantTransfert = Guid.NewGuid();
                    }
                    conserveIdentifiantTransfert = false;
                    // Starts true for a send and false for a backup. The finally block writes a
                    // report file line only when this is true, so a backup folder that stops
                    // before the decision below writes no line.
                    bool envoiRequis = !parametreAction.DemandeSauvegarde;
                    try
                    {
                        // A stop file in the report directory or an abandon request from the
                        // monitor cancels the run. The loop uses continue instead of break, so
                        // every remaining folder also goes through this branch, is logged as
                        // stopped and is added to dossiersTraites before its finally block runs.
                        if (FichierArretUtilisateurPresent(parametreAction.CheminRepertoireRapport) || (_contexte != null && _contexte.DemandeAbandon))
                        {
                            UpdateFichierRapportArretUtilisateur();
                            if (_contexte != null)
                            {
                                _contexte.EtatTransfertGlobal = TreatmentState.Canceled;
                                MajMoniteur();
                            }
                            MajFinSuiviTraitementDossier(_identifiantTransfert, ProcedureTransfert.Envoi, resultat, true);
                            arretUtilisateur = true;
                            dossiersTraites.Add(CodeDossierCourant);
                            continue;
                        }

                        // An unidentified folder puts its error on the global result and moves on.
                        // That global error later also skips the batch end processing.
                        if (string.IsNullOrEmpty(CodeDossierCourant))
                        {
                            resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionDossier, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurDossierAEnvoyerMalIdentifier");
                            continue;
                        }

                        MaJDebutSuiviTraitementEnvoi();
                        // A negative DifferenceMaJ is replaced by the default and written back, so
                        // later folders reuse it. The value is in seconds: 90 becomes 90 ×
                        // 10,000,000 ticks, which is one minute thirty.
                        if (parametreAction.DifferenceMaJ < 0L)
                        {
                            parametreAction.DifferenceMaJ = TransfPSParametreAction.DefaultDifferenceMaJ;
                        }
                        TimeSpan differenceMaJ = new TimeSpan(parametreAction.DifferenceMaJ * TimeSpan.TicksPerSecond);

                        if (erreurRepertoireSauvegarde)
                        {
                            resultatDossier.AddError(BusinessErrorKinds.IORef.DeleteIOError, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurCreationRepertoire", PrefTransfPS.SvgRepertoireLocal, messageErreurRepertoire);
                            MiseAJourRapportTraitement(_identifiantTransfert, EtatTraitement.Avertissement, string.Empty, ProcedureTransfert.Envoi);
                        }

                        string identifiantServeur = string.Empty;
                        // Besides the folder, the call returns the identifier of the server that
                        // holds it, which is used to pick the destination service provider. A
                        // successful load with no folder counts as an error.
                        BusinessResult<Dossier> dossier = Lanlavik.ServiceModel.ServiceProviderHelper<ITransfPSService>.Instance.ChargerDossier(CodeDossierCourant, out identifiantServeur);
                        resultatDossier.Merge(dossier);
                        if (resultatDossier.IsSuccess && dossier.Value == null)
                        {
                            resultatDossier.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionInformationDossier, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionInfosDossier", CodeDossierCourant);
                        }
                        else if (dossier.Value != null)
                        {
                            _identifiantDossier = dossier.Value.Id;
                        }

                        if (resultatDossier.IsSuccess)
                        {
                            // The provider is stored even when the lookup failed. In that case the
                            // folder's result is failed and the steps below are skipped.
                            BusinessResult<Lanlavik.ServiceModel.ServiceProvider> fournisseurService = RecupererFournisseurService(ProcedureTransfert.Envoi, identifiantServeur);
                            resultatDossier.Merge(fournisseurService);
                            _serviceProviderDestination = fournisseurService.Value;
                        }

                        // The holder and sender check applies only to standard transfers that are
                        // not going through web transfer.
                        if (resultatDossier.IsSuccess
                            && parametreAction.DestinationTransfert != DestinationTransfert.WebTransfert
                            && _parametreAction.TypeTransfert == TypeDossierTransfert.Standard)
                        {
                            resultatDossier.Merge(ControleDetenteurEtEmetteur());
                        }

                        BusinessResult<bool> resultatEnvoi = null;
                        if (resultatDossier.IsSuccess)
                        {
                            // Stays at MinValue for a forced transfer or when no previous send is
                            // recorded. MinValue is earlier than any pivot date, so the backup
                            // rule below then always sends.
                            DateTime dateDernierEnvoi = DateTime.MinValue;
                            if (!parametreAction.ForceTransfert)
                            {
                                BusinessResult<DossierTransfert> dossierTransfert = Lanlavik.ServiceModel.ServiceProviderHelper<ITransfPSService>.Instance.ChargerDossierTransfert(CodeDossierCourant);
                                resultatDossier.Merge(dossierTransfert);
                                if (dossierTransfert.IsSuccess && dossierTransfert.Value != null && dossierTransfert.Value.DateDernierEnvoi.HasValue)
                                {
                                    dateDernierEnvoi = dossierTransfert.Value.DateDernierEnvoi.Value;
                                }
                            }

                            BusinessResult<InformationDossierBase> informationDossier = Lanlavik.ServiceModel.ServiceProviderHelper<ITransfPSService>.Instance.ChargerInformationDossierBase(CodeDossierCourant, dossier.Value.EstEtalon);
                            resultatDossier.Merge(informationDossier);
                            if (resultatDossier.IsSuccess && informationDossier.Value == null)
                            {
                                resultatDossier.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionInformationDossier, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionInfosDossier", CodeDossierCourant);
                            }

                            if (resultatDossier.IsSuccess)
                            {
                                // The pivot date is computed from the folder, its base information
                                // and the update delay. The backup rule compares the date of the
                                // last send against it.
                                BusinessResult<DateTime> datePivot = DefinitDatePivotRecherchePaquetTransfert(dossier.Value, informationDossier.Value, differenceMaJ);
                                resultatDossier.Merge(datePivot);
                                if (resultatDossier.IsSuccess)
                                {
                                    // In web mode, the upload's send mode is converted from the
                                    // folder's current state.
                                    if (parametreAction.DestinationTransfert == DestinationTransfert.WebTransfert && _uploadInfos != null)
                                    {
                                        _uploadInfos.ModeEnvoi = WebTransfertRules.ConvertionVersEtatEnvoiReception(informationDossier.Value.EtatDossier);
                                    }

                                    // A forced send, or a backup of a folder on the to-transfer
                                    // list, always sends. Any other backup sends when the
                                    // preference says folders are not modified, or when the last
                                    // send is older than the pivot date. A plain send request that
                                    // matches neither case always sends.
                                    if (parametreAction.ForceTransfert
                                        || (parametreAction.DemandeSauvegarde && parametreAction.DossiersATransferer.Contains(CodeDossierCourant)))
                                    {
                                        envoiRequis = true;
                                    }
                                    else if (parametreAction.DemandeSauvegarde)
                                    {
                                        bool? dossiersModifies = PrefTransfPS.DossiersModifies;
                                        envoiRequis = (dossiersModifies.HasValue && !dossiersModifies.Value)
                                            || dateDernierEnvoi.CompareTo(datePivot.Value) < 0;
                                    }
                                    else
                                    {
                                        envoiRequis = true;
                                    }

                                    if (envoiRequis)
                                    {
                                        // Here envoiRequis is always true. The call returns the
                                        // package name and whether the processing report should be
                                        // updated.
                                        resultatEnvoi = PrepaEtEnvoiDossier(envoiRequis, out nomPaquet, out majRapportTraitement, dossier.Value.EstEtalon);
                                        resultatDossier.Merge(resultatEnvoi);
                                    }
                                    // A folder counts as transferred when it was skipped on
                                    // purpose or when the send returned true. A send that returned
                                    // false is not counted.
                                    if (!envoiRequis || (resultatEnvoi != null && resultatEnvoi.Value))
                                    {
                                        _nbDossiersTransferes++;
                                    }
                                }
                            }
                        }

                        // Adding the code to dossiersTraites marks the folder as complete. The
                        // end-of-folder result goes into the global result, so its failure skips
                        // the batch end processing.
                        if (resultatDossier.IsSuccess)
                        {
                            resultat.Merge(TraitementFinTransfertDossier(modeTransfert, ProcedureTransfert.Envoi, CodeDossierCourant));
                            dossiersTraites.Add(CodeDossierCourant);
                        }
                    }
                    finally
                    {
                        // A successful folder whose code is not the last entry of dossiersTraites
                        // left the try before completing, for example through an exception. It
                        // gets an unexpected error, and that error is merged into the global
                        // result.
                        if (resultatDossier.IsSuccess
                            && (dossiersTraites.Count < 1 || !CodeDossierCourant.Equals(dossiersTraites[dossiersTraites.Count - 1])))
                        {
                            resultatDossier.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurInattendue");
                            resultat.Merge(resultatDossier);
                        }

                        // The processing report is updated after a failure or when the send asked
                        // for it. If the helper returns null, the state is written here instead:
                        // all violation messages with EnErreur, or the no-processing message with
                        // Termine.
                        if (majRapportTraitement || !resultatDossier.IsSuccess)
                        {
                            if (TransfPSHelper.MajRapportTraitementFinReceptionTransfert(_identifiantTransfert.ToString("D"), PrefTransfPS.TypePoste, resultatDossier) == null)
                            {
                                EtatTraitement etatTraitement;
                                if (!resultatDossier.IsSuccess)
                                {
                                    messageRapport = resultatDossier.GetAllViolationMessages();
                                    etatTraitement = EtatTraitement.EnErreur;
                                }
                                else
                                {
                                    messageRapport = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.AucunTraitementRealise");
                                    etatTraitement = EtatTraitement.Termine;
                                }
                                MiseAJourRapportTraitement(_identifiantTransfert, etatTraitement, messageRapport, ProcedureTransfert.Envoi);
                            }
                        }

                        // Once a user stop is seen, arretUtilisateur stays true for every
                        // remaining folder of the run.
                        ActualiseFinEnvoiDossier(resultatDossier, arretUtilisateur);
                        DateTime finTransfert = DateTime.Now;
                        // The line's start and end times cover the whole folder, including the
                        // loading and checks done before the send.
                        if (!string.IsNullOrEmpty(parametreAction.CheminRepertoireRapport) && envoiRequis)
                        {
                            UpdateFichierRapport(CodeDossierCourant, debutTransfert, finTransfert, resultatDossier);
                        }
                    }
                }

                // Any error already in the global result skips the batch end processing, whether
                // it came from setup, an unidentified folder or an unexpected exit.
                if (resultat.IsSuccess)
                {
                    resultat.Merge(TraitementFinTransfertLotDossiers(modeTransfert, ProcedureTransfert.Envoi, dossiersTraites));
                }
            }
            finally
            {
                // Runs after an early return or an exception too. The report file is finalised
                // under the same conditions it was opened, monitoring is closed, and for non-web
                // standard transfers the update integration is launched with the folders processed
                // so far.
                _parametreAction.IndexDossierCourant--;
                if (!string.IsNullOrEmpty(parametreAction.CheminRepertoireRapport) && !parametreAction.DemandeSauvegarde)
                {
                    FinaliseFichierRapport();
                }
                MaJFinSuiviTraitement(resultat);
                if (_contexte != null)
                {
                    MoniteurTransfPS.StopProgress();
                }
                if (modeTransfert != ModeTransf.WebTransfert && parametreAction.TypeTransfert == TypeDossierTransfert.Standard)
                {
                    resultat.Merge(LancerIntegrationMisesAJour(_contexte != null, true, dossiersTraites));
                }
            }
            return resultat;
        }

        /// <summary>
        /// The monitor is refreshed only when a monitoring context exists.
        /// </summary>
        private void MajMoniteur()
        {
            if (_contexte != null)
            {
                MoniteurTransfPS.Update();
            }
        }

        /// <summary>
        /// Loads the current station's preferences only when none are loaded yet. On failure
        /// PrefTransfPS stays null and the violations are returned. On success, the backup helper's
        /// associated-documents flag is set to true only when the preference is explicitly true.
        /// </summary>
        public BusinessResult InitPrefTransfPS()
        {
            BusinessResult resultat = new BusinessResult();
            if (PrefTransfPS == null)
            {
                BusinessResult<CO_PrefTransfPS> preferences = ServeurDataProvider.ChargeParametrageTransfPSPosteCourant();
                if (!preferences.IsSuccess)
                {
                    resultat.Merge(preferences);
                }
                else
                {
                    PrefTransfPS = preferences.Value;
                    SauvegardeHelper.AjoutOuRemonteDocsAssocies = PrefTransfPS.SvgDocumentsAssocies.HasValue && PrefTransfPS.SvgDocumentsAssocies.Value;
                }
            }
            return resultat;
        }

        /// <summary>
        /// Returns an empty string for an empty directory, and creates the directory if it is
        /// missing. The year, month, day, hour and minute are formatted with "d", so they carry no
        /// leading zero: month 3 and minute 5 give "3" and "5". Two runs in the same minute produce
        /// the same name.
        /// </summary>
        public static string ObtientCheminCompletFichierRapport(string cheminRepertoireRapport)
        {
            if (string.IsNullOrEmpty(cheminRepertoireRapport))
            {
                return string.Empty;
            }
            if (!Directory.Exists(cheminRepertoireRapport))
            {
                Directory.CreateDirectory(cheminRepertoireRapport);
            }

            DateTime maintenant = DateTime.Now;
            string nomFichier = string.Format(
                CultureInfo.InvariantCulture,
                FormatNomFichierRapport,
                maintenant.Year.ToString("d", CultureInfo.CurrentCulture),
                maintenant.Month.ToString("d", CultureInfo.CurrentCulture),
                maintenant.Day.ToString("d", CultureInfo.CurrentCulture),
                maintenant.Hour.ToString("d", CultureInfo.CurrentCulture),
                maintenant.Minute.ToString("d", CultureInfo.CurrentCulture));
            return Path.Combine(cheminRepertoireRapport, nomFichier);
        }

        /// <summary>
        /// Disposes any previous writer first. It then deletes the stop file in the report
        /// directory, so an old stop request does not cancel the new run. Opening with append set
        /// to false overwrites a file of the same name. A failure here ends the report writing and
        /// is traced silently, so the transfer itself does not fail.
        /// </summary>
        private void InitialiseFichierRapportEnvoi(string cheminRepertoireRapport)
        {
            if (FichierRapport != null)
            {
                FichierRapport.Dispose();
            }
            if (string.IsNullOrEmpty(cheminRepertoireRapport))
            {
                return;
            }

            DeleteFichierArretUtilisateur(cheminRepertoireRapport);
            CheminFichierRapport = ObtientCheminCompletFichierRapport(cheminRepertoireRapport);
            try
            {
                FichierRapport = new StreamWriter(CheminFichierRapport, false);
                FichierRapport.WriteLine(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.FichierRapport.LigneDemarrageRapport_EnvoiDossiers", CultureInfo.CurrentUICulture, DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString()));
            }
            catch (Exception ex)
            {
                FinEcritureRapport();
                Lanlavik.Diagnostics.Trace.Write(ex, Lanlavik.Diagnostics.TraceLevel.Error, Lanlavik.Diagnostics.ExceptionUserImpact.Silent);
            }
        }

        /// <summary>
        /// Same sequence as for sending, with the header line for receiving folders.
        /// </summary>
        private void InitialiseFichierRapportReception(string cheminRepertoireRapport)
        {
            if (FichierRapport != null)
            {
                FichierRapport.Dispose();
            }
            if (string.IsNullOrEmpty(cheminRepertoireRapport))
            {
                return;
            }

            DeleteFichierArretUtilisateur(cheminRepertoireRapport);
            CheminFichierRapport = ObtientCheminCompletFichierRapport(cheminRepertoireRapport);
            try
            {
                FichierRapport = new StreamWriter(CheminFichierRapport, false);
                FichierRapport.WriteLine(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.FichierRapport.LigneDemarrageRapport_ReceptionDossiers", CultureInfo.CurrentUICulture, DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString()));
            }
            catch (Exception ex)
            {
                FinEcritureRapport();
                Lanlavik.Diagnostics.Trace.Write(ex, Lanlavik.Diagnostics.TraceLevel.Error, Lanlavik.Diagnostics.ExceptionUserImpact.Silent);
            }
        }

        /// <summary>
        /// Same sequence, but it also returns when the parameters are null. The header is chosen by
        /// recipient type: collaborator and collaborator group share one, and site and site group
        /// share another. Any other type writes no header.
        /// </summary>
        private void InitialiseFichierRapportReceptionWT(TransfPSParametreReception parametreAction)
        {
            if (FichierRapport != null)
            {
                FichierRapport.Dispose();
            }
            if (parametreAction == null || string.IsNullOrEmpty(parametreAction.CheminRepertoireRapport))
            {
                return;
            }

            DeleteFichierArretUtilisateur(parametreAction.CheminRepertoireRapport);
            CheminFichierRapport = ObtientCheminCompletFichierRapport(parametreAction.CheminRepertoireRapport);
            try
            {
                FichierRapport = new StreamWriter(CheminFichierRapport, false);
                switch (parametreAction.TypeDestinataireWebTransfert)
                {
                    case TypeDestinataireTransfert.Collaborateur:
                    case TypeDestinataireTransfert.GroupeCollaborateurs:
                        FichierRapport.WriteLine(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.FichierRapport.LigneDemarrageRapport_ReceptionDossiersWT_Colla", CultureInfo.CurrentUICulture, DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString(), parametreAction.NomDestinataireWebTransfert));
                        break;
                    case TypeDestinataireTransfert.Site:
                    case TypeDestinataireTransfert.GroupeSites:
                        FichierRapport.WriteLine(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.FichierRapport.LigneDemarrageRapport_ReceptionDossiersWT_Site", CultureInfo.CurrentUICulture, DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString(), parametreAction.NomDestinataireWebTransfert));
                        break;
                }
            }
            catch (Exception ex)
            {
                FinEcritureRapport();
                Lanlavik.Diagnostics.Trace.Write(ex, Lanlavik.Diagnostics.TraceLevel.Error, Lanlavik.Diagnostics.ExceptionUserImpact.Silent);
            }
        }

        /// <summary>
        /// Same sequence, with the header line for folder backups.
        /// </summary>
        private void InitialiseFichierRapportSauvegardes(string cheminRepertoireRapport)
        {
            if (FichierRapport != null)
            {
                FichierRapport.Dispose();
            }
            if (string.IsNullOrEmpty(cheminRepertoireRapport))
            {
                return;
            }

            DeleteFichierArretUtilisateur(cheminRepertoireRapport);
            CheminFichierRapport = ObtientCheminCompletFichierRapport(cheminRepertoireRapport);
            try
            {
                FichierRapport = new StreamWriter(CheminFichierRapport, false);
                FichierRapport.WriteLine(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.FichierRapport.LigneDemarrageRapport_SauvegardeDossiers", CultureInfo.CurrentUICulture, DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString()));
            }
            catch (Exception ex)
            {
                FinEcritureRapport();
                Lanlavik.Diagnostics.Trace.Write(ex, Lanlavik.Diagnostics.TraceLevel.Error, Lanlavik.Diagnostics.ExceptionUserImpact.Silent);
            }
        }

        /// <summary>
        /// Same sequence, with the header line for folder integration.
        /// </summary>
        private void InitialiseFichierRapportIntegration(string cheminRepertoireRapport)
        {
            if (FichierRapport != null)
            {
                FichierRapport.Dispose();
            }
            if (string.IsNullOrEmpty(cheminRepertoireRapport))
            {
                return;
            }

            DeleteFichierArretUtilisateur(cheminRepertoireRapport);
            CheminFichierRapport = ObtientCheminCompletFichierRapport(cheminRepertoireRapport);
            try
            {
                FichierRapport = new StreamWriter(CheminFichierRapport, false);
                FichierRapport.WriteLine(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.FichierRapport.LigneDemarrageRapport_IntegrationDossiers", CultureInfo.CurrentUICulture, DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString()));
            }
            catch (Exception ex)
            {
                FinEcritureRapport();
                Lanlavik.Diagnostics.Trace.Write(ex, Lanlavik.Diagnostics.TraceLevel.Error, Lanlavik.Diagnostics.ExceptionUserImpact.Silent);
            }
        }

        /// <summary>
        /// Writes one line per folder, using the current package size. Success uses six values.
        /// Failure adds a seventh, the message of the first violation, so a failed result is
        /// expected to hold at least one violation. It does nothing while no report writer is open.
        /// </summary>
        private void UpdateFichierRapport(string codeDossier, DateTime debutTransfert, DateTime finTransfert, BusinessResult resultParDossier)
        {
            long taillePaquet = TaillePaquetDossierCourant;
            if (FichierRapport == null)
            {
                return;
            }

            string cleLigne;
            object[] valeurs;
            if (resultParDossier.IsSuccess)
            {
                cleLigne = "ComptaGenerale.Echanges.TransfertsPosteServeur.FichierRapport.LigneDossier_OK";
                valeurs = new object[]
                {
                    codeDossier,
                    taillePaquet.ToString(CultureInfo.CurrentCulture),
                    debutTransfert.ToShortDateString(),
                    debutTransfert.ToShortTimeString(),
                    finTransfert.ToShortDateString(),
                    finTransfert.ToShortTimeString()
                };
            }
            else
            {
                cleLigne = "ComptaGenerale.Echanges.TransfertsPosteServeur.FichierRapport.LigneDossier_Erreur";
                valeurs = new object[]
                {
                    codeDossier,
                    taillePaquet.ToString(CultureInfo.CurrentCulture),
                    debutTransfert.ToShortDateString(),
                    debutTransfert.ToShortTimeString(),
                    finTransfert.ToShortDateString(),
                    finTransfert.ToShortTimeString(),
                    resultParDossier.Violations[0].Message
                };
            }
            FichierRapport.WriteLine(ApplicationResources.Instance.GetStringByLanguage(cleLigne, CultureInfo.CurrentUICulture, valeurs));
        }

        /// <summary>
        /// Writes a global error line only when a report writer is open and the result failed,
        /// using the first violation's message.
        /// </summary>
        private void UpdateFichierRapport(BusinessResult resultatGlobal)
        {
            if (FichierRapport != null && !resultatGlobal.IsSuccess)
            {
                FichierRapport.WriteLine(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.FichierRapport.ErreurGlobale", CultureInfo.CurrentUICulture, resultatGlobal.Violations[0].Message));
            }
        }

        /// <summary>
        /// Writes one error line for each violation of a failed package search. The folder code is
        /// empty and the size is 0, since no particular folder is known.
        /// </summary>
        private void UpdateFichierRapportErreurRecherchePaquet(BusinessResult retourRecherchePaquet, DateTime debutTransfert, DateTime finTransfert)
        {
            if (FichierRapport == null || retourRecherchePaquet.IsSuccess)
            {
                return;
            }

            int taillePaquet = 0;
            string codeDossier = string.Empty;
            foreach (BusinessViolation violation in retourRecherchePaquet.Violations)
            {
                object[] valeurs = new object[]
                {
                    codeDossier,
                    taillePaquet.ToString(CultureInfo.CurrentCulture),
                    debutTransfert.ToShortDateString(),
                    debutTransfert.ToShortTimeString(),
                    finTransfert.ToShortDateString(),
                    finTransfert.ToShortTimeString(),
                    violation.Message
                };
                FichierRapport.WriteLine(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.FichierRapport.LigneDossier_Erreur", CultureInfo.CurrentUICulture, valeurs));
            }
        }
    }
}

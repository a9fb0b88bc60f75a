/*
 * Sends the current accounting folder from this workstation to a server, checks who holds it
 * first, and reports progress. There are three send paths: copying the package and a work-request
 * file into a NAS directory, uploading the package through the WebTransfert service, or streaming
 * the work requests to a streaming service. After a send, IntegrationDossier starts integration on
 * the server and polls until it ends. The tracking methods write into the shared _contexte and
 * call MajMoniteur, and some also update the transfer report kept by ITransfPSService. Each folder
 * gets a 100-point progress slot: its start is at IndexDossierCourant*100, the preparation step
 * moves it to +33, the upload fills the band after that, and the end reaches +100.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

using Lanlavik.ServiceModel.Streaming;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Moniteurs;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Production;
using Lanlavik.Compta.External.Echanges.TransfertsPosteServeur.WebTransfert;
using Lanlavik.Compta.External.WebTransfertService;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.IO;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;

    public partial class GestionTransfPS : GestionTransfertBase
    {
        #region Envoi du dossier vers serveur

        #region Evènements partiels
        /// <summary>
        /// Moniteur de progression du flux envoyé vers serveur
        /// </summary>
        void MoniteurFluxEnvoyeProgressRead(object sender, ReadEventArgs e)
        {
            // _contexte is attached to the monitored stream through ParamsForEvents in
            // EnvoiDossierParWebTransfert. Any other payload is ignored and no progress is pushed.
            var ctx = e.ParamsOfEvents as ContexteMoniteurTransfPS;
            if (ctx == null) return;
            // The upload phase starts at +33 of the folder's 100-point slot, which is where
            // MaJSuiviTraitementEnvoiSuitePreparation left it, and moves forward by 0.33 times the
            // read rate. For example, IndexDossierCourant 2 and Rate 0.5 give 100*(2+0.165+0.33) =
            // 249.5.
            ctx.AvanceeGlobale = (100 * (ctx.IndexDossierCourant + (e.Rate * 0.33d) + 0.33d));
            // When a backup is requested, the value is spread over the whole batch. With 4
            // folders, 249.5 becomes 62.375.
            if (_parametreAction.DemandeSauvegarde)
                ctx.AvanceeGlobale /= ctx.TotalDossiers;
            MajMoniteur();
        }
        #endregion

        #region Envoi du dossier par les NAS partiel
        /// <summary>
        /// Copies the built package into the server's save directory, writes the pending
        /// work-request file beside it, and marks those requests as satisfied only if every step
        /// succeeded. All errors gather in a single result that the caller inspects.
        /// </summary>
        private BusinessResult EnvoiDossierParRepertoire(RapportTransfertDossier rapport, ServeurTransfert nasDestination, string cheminPaquetCree)
        {
            var retour = new BusinessResult();
            var fiSource = new FileInfo(cheminPaquetCree);

            // Without a configured save directory, nothing is copied and the error names the
            // server.
            if (string.IsNullOrEmpty(nasDestination.RepertoireSauvegardeDossier))
                retour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurRepertoireSauvegardeServeur,
                                "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurParametrageRepertoireStockageServeur", nasDestination.NomServeur);
            else
            {
                // A failed directory check is merged here and stops the copy through the IsSuccess
                // test below.
                retour.Merge(VerifierExistenceRepertoireNAS(nasDestination));
                // The target name is the current folder code followed by the package extension, so
                // a new send of the same folder replaces the previous package name in that
                // directory.
                var fiDest = new FileInfo(
                    Path.Combine(nasDestination.RepertoireSauvegardeDossier,
                                 String.Concat(CodeDossierCourant, TransfertPSRules.ExtensionPaquetTransfert))
                    );

                if (retour.IsSuccess && !string.IsNullOrEmpty(fiDest.FullName))
                {
                    // The last argument is true only when action parameters exist and the transfer
                    // type is Original.
                    retour.Merge(
                        TransfertFichierServeurNAS(fiDest, fiSource, nasDestination.NomServeur,
                                                           (_parametreAction != null) && (_parametreAction.TypeTransfert == TypeDossierTransfert.Original)));
                    // The work-request file is written whatever the copy's outcome, because there
                    // is no success check between the two merges.
                    retour.Merge(
                        EnvoiDemandeTravauxNAS(rapport, nasDestination)
                        );

                    // Request states change only when both the copy and the request file
                    // succeeded, so the requests stay pending if the server did not receive them.
                    if (retour.IsSuccess)
                        retour.Merge(ChangementEtatDemandeTravaux(rapport));
                }
            }
            return retour;
        }
        #endregion

        /// <summary>
        /// Envoi du dossier dans le cas d'un Ftp ou Http standard (via WebTransfert)
        /// </summary>
        private BusinessResult EnvoiDossierParWebTransfert(string cheminPaquetCree)
        {
            var retour = new BusinessResult();
            // ex collects the four exception kinds caught below so that finally can turn them into
            // one business error. Other exceptions propagate to the caller.
            SystemException ex = null; FileStream fiPaquetCree = null;
            try
            {
                //Accès au service Web
                var wtAccesseurResult = WebTransfertHelper.GetAccesseur();
                retour.Merge(wtAccesseurResult);
                // When no service accessor can be obtained, the method returns before the package
                // file is opened.
                if (!retour.IsSuccess) return retour;
                //Calcul de la signature de déchiffrage
                var empreinte = FilesCompare.GenerateHashKey(cheminPaquetCree);
                fiPaquetCree = new FileStream(cheminPaquetCree, FileMode.Open, FileAccess.Read);
                // _uploadInfos is a shared field that is filled here just before each upload.
                _uploadInfos.PosteEnvoyeur = Environment.MachineName;
                // The mask keeps the low 31 bits so the cast can never give a negative size. A 3
                // GiB package (3,221,225,472 bytes) would be reported as 1,073,741,824.
                _uploadInfos.FileSize = (int)(fiPaquetCree.Length & int.MaxValue);
                // Progress events are wired only when a progress context exists. Otherwise the raw
                // file stream is sent.
                if (_contexte != null)
                {
                    // The wrapper is given the total length so the rate it reports in ProgressRead
                    // is relative to the full package.
                    var monitoredStream = new MonitoredStream(fiPaquetCree, fiPaquetCree.Length) { MinRateProgress = 10 };
                    monitoredStream.ProgressRead += MoniteurFluxEnvoyeProgressRead;
                    // This object comes back to MoniteurFluxEnvoyeProgressRead as
                    // e.ParamsOfEvents.
                    monitoredStream.ParamsForEvents = _contexte;
                    retour.Merge(
                            wtAccesseurResult.Value.EnvoiDossier(_uploadInfos, monitoredStream,
                                                                 empreinte), COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurWebTransfert);
                }
                else
                    retour.Merge(wtAccesseurResult.Value.EnvoiDossier(_uploadInfos, fiPaquetCree, empreinte), COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurWebTransfert);
            }
            catch (IOException exIo) { ex = exIo; }
            catch (UnauthorizedAccessException exUnaut) { ex = exUnaut; }
            catch (System.Security.SecurityException exSec) { ex = exSec; }
            catch (NotSupportedException exNs) { ex = exNs; }
            finally
            {
                // The package size is recorded even when the upload failed, provided the file was
                // opened. Length is read before Dispose because a disposed FileStream throws on
                // Length.
                if (fiPaquetCree != null)
                {
                    TaillePaquetDossierCourant = fiPaquetCree.Length;
                    fiPaquetCree.Dispose();
                }
                // A caught exception is traced and reported with the folder code and the exception
                // message.
                if (ex != null)
                {
                    Trace.Write(ex);
                    retour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurDurantTransfert", CodeDossierCourant, ex.Message);
                }
            }
            return retour;
        }

        /// <summary>
        /// Envoi dans le cas Http Streaming ou Tcp Streaming
        /// </summary>
        private BusinessResult EnvoiDemandeTravauxService(ITransfPSStreamingService serviceDestinationStreaming, RapportTransfertDossier rapport)
        {
            var retour = new BusinessResult();
            // param is declared outside the try so that finally can release its stream.
            SystemException ex = null; ParametresEnvoiDmdTvxDossier param = null;
            try
            {
                using (var mst = new MemoryStream())
                {
                    //Chargement des données dans un flux mémoire
                    retour.Merge(ChargerDmdTrvDansFlux(mst, _identifiantDossier, PrefTransfPS.DossiersAvecDmdTrv));
                    if (retour.IsSuccess && mst.Length > 0)
                    {
                        // Writing left the position at the end, so it is rewound before the
                        // service reads the stream.
                        mst.Position = 0;
                        // rapport.ModeEnvoi must have a value here. Reading .Value on an empty
                        // Nullable throws InvalidOperationException, which is not among the caught
                        // types.
                        param = new ParametresEnvoiDmdTvxDossier
                        {
                            CodeDossier = rapport.CodeDossier, DateFichier = DateTime.Now, IdTransfert = rapport.IdTransfert,
                            InStream = mst, ModeEnvoi = rapport.ModeEnvoi.Value, NomPoste = rapport.NomPoste
                        };

                        // The service reply wraps its business result in Br, and only that result
                        // is kept.
                        retour.Merge(serviceDestinationStreaming.EnvoiDmdTvxDossier(param).Br);
                    }
                }
            }
            catch (IOException exIo) { ex = exIo; }
            catch (UnauthorizedAccessException exUnaut) { ex = exUnaut; }
            catch (System.Security.SecurityException exSec) { ex = exSec; }
            catch (NotSupportedException exNs) { ex = exNs; }
            finally
            {
                if (ex != null)
                {
                    Trace.Write(ex);
                    retour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurAccesDestinationTransfert, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurDurantTransfert", CodeDossierCourant, ex.Message);
                }
                // param is set only after data was loaded, so in the other cases there is nothing
                // extra to dispose.
                if (param != null)
                    param.InStream?.Dispose();
            }
            return retour;
        }

        #region Envoi du dossier par les NAS partiels
        /// <summary>
        /// Writes the pending work requests as a file in the NAS save directory. Nothing happens
        /// when the report has no send mode.
        /// </summary>
        private BusinessResult EnvoiDemandeTravauxNAS(RapportTransfertDossier rapport, ServeurTransfert serveurCible)
        {
            var retour = new BusinessResult();
            if (retour.IsSuccess && rapport.ModeEnvoi.HasValue)
            {
                SystemException ex = null;
                try
                {
                    using (var mst = new MemoryStream())
                    {
                        //Chargement des données dans un flux mémoire
                        retour.Merge(ChargerDmdTrvDansFlux(mst, _identifiantDossier, PrefTransfPS.DossiersAvecDmdTrv));
                        if (retour.IsSuccess && mst.Length > 0)
                        {
                            // The file name is built from the folder code and the current time.
                            // FileMode.Create replaces a file that already has the same name.
                            using (
                                var fileStreamNasDemandeTvx =
                                    new FileStream(
                                        SecurePath.SecureCombine(serveurCible.RepertoireSauvegardeDossier,
                                                     TransfertPSRules.ObtientNomFichierDmdTrv(
                                                         rapport.CodeDossier, DateTime.Now)), FileMode.Create,
                                        FileAccess.ReadWrite))
                            {
                                // The memory stream is rewound after loading so that the copy
                                // starts at its first byte.
                                mst.Position = 0;
                                StreamHelper.CopyStream(mst, fileStreamNasDemandeTvx);
                            }
                        }
                    }
                }
                catch (IOException exIo) { ex = exIo; }
                catch (UnauthorizedAccessException exUnaut) { ex = exUnaut; }
                catch (System.Security.SecurityException exSec) { ex = exSec; }
                catch (NotSupportedException exNs) { ex = exNs; }
                finally
                {
                    // Unlike the upload methods, this error gives only the folder code and not the
                    // exception message, which goes only to the trace.
                    if (ex != null)
                    {
                        Trace.Write(ex);
                        retour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurAccesDestinationTransfert, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurTransfertDemandeTravaux", CodeDossierCourant);
                    }
                }
            }
            return retour;
        }
        #endregion

        /// <summary>
        /// Changement de l'état des demandes de travaux du dossier en cours
        /// </summary>
        private BusinessResult ChangementEtatDemandeTravaux(RapportTransfertDossier rapport)
        {
            var retour = new BusinessResult();
            // Without a send mode there is nothing to update, and an empty success is returned.
            if (!rapport.ModeEnvoi.HasValue)
                return retour;
            // For an Original transfer both filters are null. Otherwise the filters are the
            // configured work types and the state EnAttenteTraitementCentral.
            var sansDmdTrv = rapport.ModeEnvoi.Value == TypeDossierTransfert.Original;
            var prefDossierAvecDmdTrv = sansDmdTrv ? null : PrefTransfPS.DossiersAvecDmdTrv ?? new List<TypeTravaux>();
            var dateDernAction = sansDmdTrv
                                    ? null
                                    : new List<EtatDemande> { EtatDemande.EnAttenteTraitementCentral };

            // Original transfers always run the update. Copies run it only when at least one work
            // type is configured, so an empty preference list changes nothing.
            if (prefDossierAvecDmdTrv == null || !prefDossierAvecDmdTrv.IsEmpty())
            {
                // Matching requests become Satisfait and are stamped with the current time.
                retour.Merge(

                ServiceProviderHelper<IProductionService>.Instance.ModifierEtatDemandesTravaux(
                    _identifiantDossier, null, prefDossierAvecDmdTrv,
                    dateDernAction, EtatDemande.Satisfait, DateTime.Now)
                    );
            }
            return retour;
        }
        #endregion

        #region Intégration du dossier dans la base
        /// <summary>
        /// Lance l'intégration des données dans la base de données
        /// </summary>
        private BusinessResult<bool> IntegrationDossier(ITransfPSService serviceDestination, ITransfPSOneWayService serviceDestinationOneWay, RapportTransfertDossier rapport)
        {
            var retour = new BusinessResult<bool>();
            // The call is one-way, so it returns nothing and its completion is learned by polling
            // below.
            serviceDestinationOneWay.IntegreDossier(CodeDossierCourant, rapport.IdTransfert, _parametreAction.TypeTransfert);
            BusinessResult<bool> resultatTransfertEnCours = null;
            try
            {
                // The request is one-way, so completion is learned only by polling every second;
                // there is no timeout, and a null result or a successful false value keeps the
                // loop going.
                do
                {
                    resultatTransfertEnCours = serviceDestination.EstTermineIntegrationDossier(rapport);
                    Thread.Sleep(1000);
                } while ((resultatTransfertEnCours == null) || (resultatTransfertEnCours.IsSuccess && resultatTransfertEnCours.Value == false));
                // After the loop, the result has either failed or carries true. Its value is
                // copied in both cases.
                retour.Merge(resultatTransfertEnCours);
                retour.Value = (resultatTransfertEnCours.Value);
                // On success the integration date is stamped and saved in the history. On failure
                // the transferred package is deleted on the server.
                if (resultatTransfertEnCours.IsSuccess)
                {
                    rapport.DateIntegration = DateTime.Now;
                    retour.Merge(serviceDestination.MajHistoriqueTransfert(rapport));
                }
                else retour.Merge(serviceDestination.SuppressionPaquetTransfert(rapport.IdTransfert));
            }
            finally
            {
                // The stored processing result is removed even when polling throws, so the next
                // integration does not see a stale result.
                serviceDestination.SupprimeResultatTraitement(rapport);
            }
            return retour;
        }
        #endregion

        /// <summary>
        /// Collects every work request still waiting for central processing, for the given folder
        /// and work types, and writes them into output as XML. When there is nothing to write,
        /// output is left untouched, and callers detect this through a zero length.
        /// </summary>
        private static BusinessResult ChargerDmdTrvDansFlux(Stream output, Guid dossierId, List<TypeTravaux> prefDossiersAvecDmdTrv)
        {
            var retour = new BusinessResult();
            // A null preference is treated as an empty list, and then nothing is loaded or
            // written.
            var dossierAvecDmdTrv = prefDossiersAvecDmdTrv ?? new List<TypeTravaux>();

            var dateDernAction = new List<EtatDemande> { EtatDemande.EnAttenteTraitementCentral };

            if (!dossierAvecDmdTrv.IsEmpty())
            {
                var lstDmdTravauxNonSatisfaites = new List<DemandeTravail>();
                // The default key asks for the first page. Each page returns the key of the next
                // one, and a null NextKey ends the paging.
                var cleSuivante = default(CleDemandeTravail);
                PaginatedBusinessResult<CleDemandeTravail, List<DemandeTravail>> pageListDmdTrvNonSat;
                // Récupérer la liste des travaux en attente de traitement pour le dossier en cours
                do
                {
                    // Pages are fetched 1000 requests at a time.
                    pageListDmdTrvNonSat = ServiceProviderHelper<IProductionService>.Instance.ChargerListeDemandeTravauxParPage(dossierId, null, dossierAvecDmdTrv, dateDernAction, cleSuivante, 1000);
                    retour.Merge(pageListDmdTrvNonSat);
                    // A failed page stops the loop, and the partial list is then discarded by the
                    // success check below.
                    if (retour.IsSuccess)
                    {
                        lstDmdTravauxNonSatisfaites.AddRange(pageListDmdTrvNonSat.Value);
                        cleSuivante = pageListDmdTrvNonSat.NextKey;
                    }
                } while (retour.IsSuccess && pageListDmdTrvNonSat.NextKey != null);

                // The XML is written only when the whole paging succeeded and at least one request
                // was found.
                if (retour.IsSuccess && !lstDmdTravauxNonSatisfaites.IsNullOrEmpty())
                {
                    ProductionRules.TransformerListeDmdTrvVersFluxXml(output, lstDmdTravauxNonSatisfaites);
                }
            }
            return retour;
        }

        #region Contrôle des emplacements
        /// <summary>
        /// Contrôler le détenteur actuel du dossier
        /// </summary>
        private BusinessResult ControleDetenteurEtEmetteur()
        {
            // Checks, in order: the central services are reachable, the workstation preferences
            // are loaded, the holder location can be read, the holder's server is valid, and the
            // send is allowed or confirmed. The first failure stops the rest.
            var retour = new BusinessResult();
            BusinessResult<CaracteristiquesServeur> resDetenteur = null;

            //Recherche des informations sur le poste détenteur du dossier
            if (ServeurDataProvider.ServicesCentral == null)
                retour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur,
                                        "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurCentral");
            else if (PrefTransfPS == null)
                retour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionPosteCourant,
                                        "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionInfosPosteCourant");
            else
            {
                // Asks the central services where the folder is located for a send.
                resDetenteur = ServeurDataProvider.ServicesCentral.FournirEmplacementDossier(CodeDossierCourant, TypeEmplacement.Envoi);
                retour.Merge(resDetenteur);

                if (retour.IsSuccess)
                {
                    retour.Merge(TransfertPSRules.VerifierValiditeServeurNAS(resDetenteur.Value));
                    if (retour.IsSuccess)
                    {
                        // When the rules refuse the transfer, the user is asked through the
                        // confirmation event. A refusal, or no handler at all, ends in the error
                        // below.
                        var strPostePourTransfert = TransfertPSRules.EstTransfertAutorise(resDetenteur.Value, PrefTransfPS);
                        if (!strPostePourTransfert)
                            strPostePourTransfert = DemandeConfirmation(PrefTransfPS, resDetenteur.Value);

                        if (!strPostePourTransfert)
                        {
                            // The holder shown in the error is the transfer server URL if present.
                            // Otherwise it is the station name, but only when a transfer server
                            // object exists. In all other cases it is empty.
                            var strPosteDetenteur = string.Empty;
                            if (resDetenteur.Value != null)
                            {
                                if ((resDetenteur.Value.ServeurTransfert != null) &&
                                    (!string.IsNullOrEmpty(resDetenteur.Value.ServeurTransfert.Url)))
                                    strPosteDetenteur = resDetenteur.Value.ServeurTransfert.Url;
                                else if ((resDetenteur.Value.ServeurTransfert != null)
                                         &&
                                         (!string.IsNullOrEmpty(resDetenteur.Value.NomPoste)))
                                    strPosteDetenteur = resDetenteur.Value.NomPoste;
                            }

                            retour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurDetenteurSuppose,
                                            "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurDetenteurDifferent",
                                            CodeDossierCourant, strPosteDetenteur);
                        }
                    }
                }
            }

            return retour;
        }

        /// <summary>
        /// Relai l'événement de confirmation à l'extérieur lorsque le dossier n'est pas détenu par le poste courant.
        /// </summary>
        private bool DemandeConfirmation(CO_PrefTransfPS posteEmetteur, CaracteristiquesServeur posteDetenteur)
        {
            // With no subscriber the send is refused, because false is returned.
            if (ConfirmationEnvoiDossierOriginalDepuisAutrePoste != null)
            {
                // Name fallback: station name, then transfer server name, then, for a user-type
                // emitter, the server URL, and finally an empty string.
                string nomPosteDetenteur = posteDetenteur.NomPoste;
                if (string.IsNullOrEmpty(nomPosteDetenteur) && posteDetenteur != null && posteDetenteur.ServeurTransfert != null && !string.IsNullOrEmpty(posteDetenteur.ServeurTransfert.NomServeur))
                {
                    nomPosteDetenteur = posteDetenteur.ServeurTransfert.NomServeur;
                }
                if (string.IsNullOrEmpty(nomPosteDetenteur))
                {
                    if (posteEmetteur.TypePoste.HasValue)
                    {
                        if (posteEmetteur.TypePoste.Value == TypePoste.Utilisateur && posteDetenteur.ServeurTransfert != null)
                        {
                            nomPosteDetenteur = posteDetenteur.ServeurTransfert.Url;
                        }
                    }
                }
                if (string.IsNullOrEmpty(nomPosteDetenteur))
                {
                    nomPosteDetenteur = string.Empty;
                }

                // The handler decides by setting AutoriseEnvoi on these arguments. The event is
                // raised synchronously, so the flag is read right after it returns.
                var msgConfirmation = new ConfirmationEnvoiEventArgs
                                          {
                                              PosteEmetteur = posteEmetteur,
                                              PosteDetenteur = posteDetenteur,
                                              Message = ApplicationResources.Instance.GetStringByLanguage(
                                              "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.MessageConfirmationPosteDetenteurDifferent",
                                              CultureInfo.CurrentUICulture, CodeDossierCourant, nomPosteDetenteur),
                                              CodeDossier = CodeDossierCourant
                                          };
                ConfirmationEnvoiDossierOriginalDepuisAutrePoste(this, msgConfirmation);
                return msgConfirmation.AutoriseEnvoi;
            }
            return false;
        }

        #endregion

        #region Suivi du traitement en cours
        /// <summary>
        /// Mise à jour l'apogée et le message de suivi
        /// </summary>
        private void MaJDebutSuiviTraitementEnvoi()
        {
            string strMessageGlobal = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.SuiviProcessus.DemarrageEnvoiDossier",
                           CultureInfo.CurrentUICulture, CodeDossierCourant);

            // Without a progress context, only the message is built and nothing is pushed.
            if (_contexte != null)
            {
                _contexte.DebuteTraitementNouvelElement = true;
                _contexte.EtatTransfertGlobal = Progiciel.Data.Treatment.TreatmentState.InProgress;
                _contexte.RapportTransfertGlobal = strMessageGlobal;
                // In backup mode progress is a share of the batch: index 2 of 4 codes gives 50.
                // Otherwise it is the start of the folder's slot: index 2 gives 200.
                if (_parametreAction.DemandeSauvegarde)
                    _contexte.AvanceeGlobale = _contexte.IndexDossierCourant * 100d / _contexte.ListeCodesDossiers.Count;
                else
                    _contexte.AvanceeGlobale = (_contexte.IndexDossierCourant * 100);
                MajMoniteur();
            }
        }

        /// <summary>
        /// Mise à jour de l'apogée et du message de suivi dans le cas d'une recherche de serveur de rattachement en cours
        /// </summary>
        private void MaJRechercheServeurRattachementTraitementEnvoi()
        {
            string strMessageGlobal = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.SuiviProcessus.RechercheEmplacementDossier",
                                   CultureInfo.CurrentUICulture, CodeDossierCourant);

            if (this._contexte != null)
            {
                _contexte.RapportTransfertGlobal = strMessageGlobal;
                MajMoniteur();
            }

            // The report is looked up by the transfer identifier in its hyphenated "D" form. When
            // found, it is marked as running and the message is added to its comment.
            var reponseRapportTransfert = ServiceProviderHelper<ITransfPSService>.Instance.ChargeRapportDeTraitement(_identifiantTransfert.ToString("D"));
            if (reponseRapportTransfert.IsSuccess && reponseRapportTransfert.Value != null)
            {
                reponseRapportTransfert.Value.EtatTraitement = EtatTraitement.ExecutionEnCours;
                reponseRapportTransfert.Value.Rapport = TransfertPSRules.ModifierCommentaireRapport(reponseRapportTransfert.Value, strMessageGlobal);
                ServiceProviderHelper<ITransfPSService>.Instance.MajHistoriqueTransfert(reponseRapportTransfert.Value);
            }
        }

        /// <summary>
        /// Mise à jour l'apogée et le message de suivi lors d'une phase du processus de transfert
        /// </summary>
        private void MaJSuiviTraitementEnvoiSuitePreparation()
        {
            string strLibelle = string.Empty;

            if (_parametreAction.TypeTransfert == TypeDossierTransfert.Original)
                strLibelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.SuiviProcessus.EnvoiDossierOriginalSourceVersDestination", CultureInfo.CurrentUICulture, CodeDossierCourant);
            else
                strLibelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.SuiviProcessus.EnvoiDossierCopieSourceVersDestination", CultureInfo.CurrentUICulture, CodeDossierCourant);

            if (_contexte != null)
            {
                // In backup mode the value stays at the folder's start. Otherwise it moves to +33:
                // index 1 gives 133.
                if (_parametreAction.DemandeSauvegarde)
                    _contexte.AvanceeGlobale = _contexte.IndexDossierCourant * 100d / _contexte.ListeCodesDossiers.Count;
                else
                    _contexte.AvanceeGlobale = ((_contexte.IndexDossierCourant + 0.33) * 100);
                _contexte.RapportTransfertGlobal = strLibelle;
                MajMoniteur();
            }
        }

        /// <summary>
        /// Mise à jour l'apogée et le message de suivi à la fin du traitement d'un dossier
        /// </summary>
        private void MajFinSuiviTraitementDossier(Guid identifiantTransfert, ProcedureTransfert procedureTransfert, BusinessResult resultatTransfert, bool estAnnule)
        {
            string strLibelle = string.Empty;
            // Picks one of three labels: abandoned if the transfer succeeded but was cancelled,
            // good end if it succeeded, and bad end on any error.
            if (resultatTransfert.IsSuccess)
            {
                if (estAnnule)
                {
                    strLibelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.SuiviProcessus.TransfertDossierAbandonne",
                                      CultureInfo.CurrentUICulture);
                }
                else
                {
                    strLibelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.SuiviProcessus.BonneFinTraitement",
                                                 CultureInfo.CurrentUICulture);
                }
            }
            else
                strLibelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.SuiviProcessus.MauvaiseFinTraitement",
                                                  CultureInfo.CurrentUICulture);


            if (_contexte != null)
            {
                // Outside backup mode the slot is completed: index 1 gives 200.
                if (_parametreAction.DemandeSauvegarde)
                    _contexte.AvanceeGlobale = _contexte.IndexDossierCourant * 100d / _contexte.ListeCodesDossiers.Count;
                else
                    _contexte.AvanceeGlobale = ((_contexte.IndexDossierCourant + 1) * 100);
                _contexte.RapportTransfertGlobal = strLibelle;
                MajMoniteur();
            }

            // Only a cancellation is written to the processing report here, with the state
            // Abandonne.
            if (estAnnule)
            {
                MiseAJourRapportTraitement(identifiantTransfert, EtatTraitement.Abandonne, strLibelle, procedureTransfert);
            }
        }

        /// <summary>
        /// Mise à jour l'apogée et le message de suivi à l'issue du traitement principal du transfert
        /// </summary>
        private void MaJFinSuiviTraitement(BusinessResult resultatTransfert)
        {
            if (_contexte != null)
            {
                string strLibelle = string.Empty;
                TreatmentState etatCourant = TreatmentState.Success;
                if (resultatTransfert.IsSuccess)
                {
                    strLibelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.SuiviProcessus.BonneFinTraitement",
                                                 CultureInfo.CurrentUICulture);
                    etatCourant = TreatmentState.Success;
                }
                else
                {
                    strLibelle = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.SuiviProcessus.MauvaiseFinTraitement",
                                                  CultureInfo.CurrentUICulture);
                    etatCourant = TreatmentState.Error;
                }

                // The global state is set only for the last folder: with 3 folders, index 2 gives
                // 3 >= 3.
                if (_contexte.IndexDossierCourant + 1 >= _contexte.TotalDossiers)
                    _contexte.EtatTransfertGlobal = etatCourant;

                _contexte.RapportTransfertGlobal = strLibelle;
                MajMoniteur();
            }
        }

        /// <summary>
        /// Mise à jour l'apogée et le message de suivi au début du processus de réception d'un dossier
        /// </summary>
        private void MaJDebutSuiviTraitementReception()
        {
            //Mise à jour du suivi
            string strMessageGlobal = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.SuiviProcessus.DemarrageReceptionDossier", CultureInfo.CurrentUICulture, CodeDossierCourant);
            if (_contexte != null)
            {
                _contexte.DebuteTraitementNouvelElement = true;
                _contexte.EtatTransfertGlobal = Progiciel.Data.Treatment.TreatmentState.InProgress;
                _contexte.RapportTransfertGlobal = strMessageGlobal;
                // Reception progress always uses the per-folder slot, with no backup scaling.
                _contexte.AvanceeGlobale = (this._contexte.IndexDossierCourant * 100);
                this.MajMoniteur();
            }

            var reponseRapportTransfert =
                ServiceProviderHelper<ITransfPSService>.Instance.ChargeRapportDeTraitement(_identifiantTransfert.ToString("D"));
            if (reponseRapportTransfert.IsSuccess)
            {
                // When no report exists yet, a new one is created for this reception. Its send
                // mode is the folder's WebTransfert state when WebTransfert is used and the folder
                // is listed there, and otherwise the configured transfer type.
                if (reponseRapportTransfert.Value == null)
                {
                    //Initialisation du rapport de transfert
                    string identifiant = _identifiantTransfert.ToString("D");
                    string libelle = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.TransfertDossierSansMachines", CodeDossierCourant);
                    var parametreReception = (_parametreAction as TransfPSParametreReception);
                    reponseRapportTransfert.Value = new RapportTransfertDossier
                    {
                        IdTransfert = identifiant,
                        CodeDossier = CodeDossierCourant,
                        EtatTraitement = EtatTraitement.ExecutionEnCours,
                        Libelle = libelle,
                        ModeEnvoi = parametreReception.UtiliseWebTransfert && parametreReception.DossiersEtNrWebTransfert.ContainsKey(CodeDossierCourant)
                                        ? parametreReception.DossiersEtNrWebTransfert[CodeDossierCourant].etatDossierWebTransfert
                                        : parametreReception.TypeTransfert,
                        ProcedureTransfert = ProcedureTransfert.Reception,
                        CodeUtilisateur = Progiciel.ServiceModel.ClientContext.Current.AuthenticatedUser.Login,
                        DateDebutRapport = DateTime.Now
                    };
                }

                // The found or created report is marked as running and saved with the start
                // message.
                if (reponseRapportTransfert.Value != null)
                {
                    reponseRapportTransfert.Value.EtatTraitement = EtatTraitement.ExecutionEnCours;
                    reponseRapportTransfert.Value.Rapport = TransfertPSRules.ModifierCommentaireRapport(reponseRapportTransfert.Value, strMessageGlobal);
                    ServiceProviderHelper<ITransfPSService>.Instance.MajHistoriqueTransfert(reponseRapportTransfert.Value);
                }
            }
        }
        #endregion
    }
}

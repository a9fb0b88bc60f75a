using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security;
using System.Threading;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Moniteurs;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using Lanlavik.Compta.External.Echanges.TransfertsPosteServeur.WebTransfert;
using Lanlavik.Compta.External.WebTransfertService;
using Lanlavik.Diagnostics;
using Lanlavik.IO;
using Lanlavik.Data;
using Lanlavik.Data.Package;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Description;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Interface utilisateur gérant toutes les procédures de transfert des dossiers
    /// et des paramètres de l'application
    /// </summary>
	public partial class GestionTransfPS : GestionTransfertBase
	{
#region Envoi dossier

	    /// <summary>
	    /// Procedure d'envoi d'un dossier
	    /// </summary>
	    /// <param name="transfertDemander"></param>
	    /// <param name="cheminPaquetCree"></param>
	    /// <param name="unTraitementAEteRelalise"></param>
	    /// <param name="estEtalon"></param>
	    /// <returns></returns>
	    private BusinessResult<bool> PrepaEtEnvoiDossier(bool transfertDemander, out string cheminPaquetCree, out bool unTraitementAEteRelalise, bool estEtalon)
        {
            unTraitementAEteRelalise = false;

            var resReturn = new BusinessResult<bool> { Value = false };

            // Création du rapport de transfert (vide)
            var rapportTransfert = CreerRapportTransfertDossierPourEnvoiDossier();

            resReturn.Merge(GenererLicenceSecondaire());

            var res = new BusinessResult();

            if (transfertDemander)
            {
                // The local history line is written before preparation so the transfer appears as
                // in progress even if preparation fails.
                res.Merge(ServiceProviderHelper<ITransfPSService>.Instance.MajHistoriqueTransfert(rapportTransfert));
            }

            string nomDossierPreparationCourant;
            // Reassigning res drops any error from the history update above; only preparation and
            // later steps count from here.
            res = PaquetTransfPSHelper.PrepareDossierPourTransfert(ClientContext.Current.DomainId, _identifiantDossier, CodeDossierCourant, _parametreAction.TypeTransfert,
                _identifiantTransfert, out cheminPaquetCree, out nomDossierPreparationCourant, estEtalon);
            try
            {
                if (res.IsSuccess)
                {
                    // La fin normal de la préparation est le début de l'étape d'envoi
                    MaJSuiviTraitementEnvoiSuitePreparation();

                    if (transfertDemander)
                    {
                        // Envoi du paquet vers le NAS, le serveur central ou le poste Prog
                        unTraitementAEteRelalise = true;

                        res.Merge(EnvoiPaquetTransfert(cheminPaquetCree, rapportTransfert, nomDossierPreparationCourant));

                        // Only workstations of a known type other than the centralised programme
                        // workstation also report to the central server; the history state is set
                        // from the send result first.
                        if (PrefTransfPS.TypePoste.HasValue && PrefTransfPS.TypePoste.Value != TypePoste.PosteProgrammeCentralise)
	                    {
	                        var servCentral = TransfPSServiceProxy.ObtientServiceProviderTransfertServeurCentral(ClientContext.Current);
	                        if (servCentral.IsSuccess)
	                        {
                                // 11/01/2013 : TFS 58203
                                if (res.IsSuccess)
                                {
                                    rapportTransfert.EtatTraitement = EtatTraitement.Ferme;
                                }
                                else
                                {
                                    rapportTransfert.EtatTraitement = EtatTraitement.Erreur;
                                }

                                // Errors from the central and destination history updates are
                                // merged into res, so a successful send can still be reported as
                                // failed.
                                res.Merge(MajHistoriqueTransfert(rapportTransfert, servCentral.Value));
                            }
	                    }
	                    
                        // The returned value reflects the whole chain: preparation, send, and
                        // central history updates.
                        resReturn.Value = res.IsSuccess;
                    }
                    else
                    {
                        // Si l'envoi n'a pas été demandé, il faut obtenir la taille du 
                        // fichier de paquet crée, avant qu'il ne soit supprimé.
                        ObtenirTaillePaquet(cheminPaquetCree);
                    }
                }
            }
            finally
            {
                // The end of follow-up is recorded whatever happens, including when preparation
                // failed or an exception escaped.
                MajFinSuiviTraitementDossier(_identifiantTransfert, ProcedureTransfert.Envoi, res, false);
            }

            resReturn.Merge(res);
            return resReturn;
        }

        /// <summary>
        /// Méthode permettant la mise à jour de l'historique des transferts
        /// </summary>
        /// <param name="rapport">Le rapport d'historique</param>
        /// <param name="central">Le provider sur le service central</param>
        private BusinessResult MajHistoriqueTransfert(RapportTransfertDossier rapport, ServiceProvider central)
	    {
            var br = new BusinessResult();

            br.Merge(central.GetService<ITransfPSService>().MajHistoriqueTransfert(rapport));

            // The destination provider is optional; the history is updated there only when it
            // exposes the service.
            if (_serviceProviderDestination != null)
            {
                var service = _serviceProviderDestination.GetService<ITransfPSService>();

                if (service != null)
                {
                    br.Merge(service.MajHistoriqueTransfert(rapport));
                }
            }

            return br;
	    }

	    /// <summary>
	    /// Obtention de la taille du paquet de transfert
	    /// </summary>
	    /// <param name="cheminPaquetCree">Emplacement du paquet créé</param>
	    private void ObtenirTaillePaquet(string cheminPaquetCree)
        {
            if (!string.IsNullOrEmpty(cheminPaquetCree))
            {
                try
                {
                    var fichierCree = new FileInfo(cheminPaquetCree);
                    if (fichierCree.Exists)
                    {
                        // The size is kept for display even though the file is then deleted; any
                        // I/O failure resets it to 0 instead of failing.
                        TaillePaquetDossierCourant = fichierCree.Length;
                        // Suppression du fichier temporaire
                        fichierCree.Delete();
                    }
                }
                catch (PathTooLongException)
                {
                    // Pas trouvé la taille du paquet
                    TaillePaquetDossierCourant = 0;
                }
                catch (SecurityException)
                {
                    TaillePaquetDossierCourant = 0;
                }
                catch (IOException)
                {
                    TaillePaquetDossierCourant = 0;
                }
                catch (UnauthorizedAccessException) 
                {
                    TaillePaquetDossierCourant = 0;
                }
            }
        }

        /// <summary>
        /// Méthode de création du rapport de transfert du dossier pour l'envoi d'un dossier
        /// </summary>
        private RapportTransfertDossier CreerRapportTransfertDossierPourEnvoiDossier()
		{
            var rapport = new RapportTransfertDossier
            {
                CodeDossier = CodeDossierCourant,
                ModeEnvoi = _parametreAction.TypeTransfert,
                EtatTraitement = EtatTraitement.EnCours,
                ProcedureTransfert = ProcedureTransfert.Envoi,
                CodeUtilisateur = ClientContext.Current.AuthenticatedUser.Login,
                DateDebutRapport = DateTime.Now,
            };

            string nomPosteCourant = ServiceProviderHelper<ITransfPSService>.Instance.ObtientNomPosteCourant().Value;
            // Without a destination machine the transfer goes to the web transfer service, whose
            // name is used as destination.
            string nomPosteDestination = TransfPSHelper.NomPosteWebTransfert;
            if (_machineDestination != null)
            {
                nomPosteDestination = _machineDestination.NomServeur;
            }

            rapport.NomPoste = nomPosteCourant;
            rapport.NomPosteOrigine = nomPosteCourant;
            rapport.NomPosteDestination = nomPosteDestination;
            rapport.IdTransfert = _identifiantTransfert.ToString("D");

            rapport.Libelle = CreerLibelleRapportTransfertDossier(rapport, nomPosteCourant, nomPosteDestination);

            return rapport;

        }

        private string CreerLibelleRapportTransfertDossier(RapportTransfertDossier rapport, string nomPosteCourant, string nomPosteDestination)
        {
            // Veut dire une installation postes successifs
            if (_parametreAction is TransfPSParametreEnvoi && (_parametreAction as TransfPSParametreEnvoi).DestinationTransfert == DestinationTransfert.WebTransfert)
            {
                // For web transfer the report's origin and destination fields are used, otherwise
                // the names passed in.
                return
                    Lanlavik.ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.TransfertDossier", CultureInfo.CurrentCulture, CodeDossierCourant, rapport.NomPosteOrigine, rapport.NomPosteDestination);
                
            }
            return
                Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.TransfertDossier", CodeDossierCourant, nomPosteCourant, nomPosteDestination);
        }
#endregion

        #region Réception dossier
        /// <summary>
        /// Méthode de réception du paquet de transfert et des licences
        /// </summary>
        /// <param name="cheminPaquetARecevoir">Emplacement du paquet où a dû être reçu le paquet de transfert</param>
        private BusinessResult ReceptionPaquetTransfert(string cheminPaquetARecevoir)
        {
            BusinessResult br = new BusinessResult();

            bool integrationDirecteManuel = false;
            bool utiliseWebTransfert = false;
            var parametreReception = _parametreAction as TransfPSParametreReception;
            if (parametreReception != null)
            {
                integrationDirecteManuel = parametreReception.IntegrationDirecte;
                utiliseWebTransfert = parametreReception.UtiliseWebTransfert;
            }

            RapportTransfertDossier rapport = null;
            try
            {
                string idTransfert = _identifiantTransfert.ToString("D");

                bool licenceRecue = false;
                DateTime dateMinFichierPourTransfert = DateTime.MinValue;

                TaillePaquetDossierCourant = 0;

                // ReSharper disable once PossibleInvalidOperationException
                string nomPosteCourant = ServiceProviderHelper<ITransfPSService>.Instance.ObtientNomPosteCourant().Value;

                rapport = new RapportTransfertDossier
                {
                    IdTransfert = idTransfert,
                    CodeDossier = CodeDossierCourant, 
                    EtatTraitement = EtatTraitement.EnCours,
                    Libelle = string.Empty,
                    NomPosteOrigine = string.Empty,
                    NomPosteDestination = nomPosteCourant,
                    ModeEnvoi = (utiliseWebTransfert && parametreReception.DossiersEtNrWebTransfert.ContainsKey(CodeDossierCourant))
                        ? parametreReception.DossiersEtNrWebTransfert[CodeDossierCourant].etatDossierWebTransfert
                        : parametreReception.TypeTransfert,
                    ProcedureTransfert = ProcedureTransfert.Reception,
                    NomPoste = nomPosteCourant, 
                    CodeUtilisateur = ClientContext.Current.AuthenticatedUser.Login, 
                    DateDebutRapport = DateTime.Now
                };

                // Sources are tried in order: direct service, web transfer, then shared directory;
                // none available is an error.
                if (_serviceProviderSource != null)
                {
                    br.Merge(ReceptionDossierParService(rapport, cheminPaquetARecevoir, idTransfert));
                }
                else if (utiliseWebTransfert && _webTransfertUtilisable && _downloadInfos != null)
                {
                    br.Merge(ReceptionDossierParWebTransfert(rapport, cheminPaquetARecevoir));
                }
                else if (_machineSource != null && _machineSource.ModeTransfertAgence == ModeTransfertAgence.CopieDossierMultipostes)
                {
                    var bResDateDerniereIntegration =
                        ReceptionDossierParRepertoire(rapport, _machineSource, cheminPaquetARecevoir, out licenceRecue);

                    br.Merge(bResDateDerniereIntegration);
                    if (br.IsSuccess)
                    {
                        dateMinFichierPourTransfert = bResDateDerniereIntegration.Value;
                    }
                }
                else
                {
                    br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurAccesDestinationTransfert,
                                "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurAccesDestinationTransfertInconnu");
                }

                if (br.IsSuccess)
                {
                    // Intègre le dossier reçu si la case à cocher correspondante est sélectionnée
                    br.Merge(IntegrationDirectDossier(rapport, cheminPaquetARecevoir, integrationDirecteManuel,
                                                      utiliseWebTransfert, licenceRecue));
                }

                // Dans le cas où aucune licence n'a été associée au paquet et uniquement pour les 
                // transfert par répertoire les ancienne versions, on prend l'heure
                // du systeme puisque le log d'erreur date.
                if (Lanlavik.DateHelper.IsEqualTo(dateMinFichierPourTransfert, DateTime.MinValue))
                {
                    dateMinFichierPourTransfert = DateTime.Now;
                }

                // Sauvegarde pour l'envoi suivant
                BusinessResult<DossierTransfert> brDernierTransfert = ServiceProviderHelper<ITransfPSService>.Instance.ChargerDossierTransfert(rapport.CodeDossier);
                br.Merge(brDernierTransfert);
                if (brDernierTransfert.IsSuccess)
                {
                    DossierTransfert dossierDernierTransfert = null;
                    if (brDernierTransfert.Value == null)
                    {
                        // code dossier
                        dossierDernierTransfert = new DossierTransfert
                        {
                            CodeDossier = rapport.CodeDossier
                        };
                    }
                    else
                        dossierDernierTransfert = brDernierTransfert.Value;

                    // Date a laquelle nous avons recu le dossier
                    dossierDernierTransfert.DateDerniereReception = DateTime.Now;
                    dossierDernierTransfert.DateFichierDerniereReception = DateTime.Now;

                    // date à laquelle est généré le fichier
                    dossierDernierTransfert.DateFichierDistant = dateMinFichierPourTransfert;

                    br.Merge(ServiceProviderHelper<ITransfPSService>.Instance.EnregistrerDossierTransfert(dossierDernierTransfert));
                }
            }
            finally
            {
                // Peu importe ce qu'on a fait, on supprime le fichier
                TransfertPSRules.SupprimerFichier(cheminPaquetARecevoir);

                // Dans tous les cas, on marque la fin du traitement de transfert de ce dossier
                MajFinSuiviTraitementDossier(_identifiantTransfert, ProcedureTransfert.Reception, br, false);

                // 11/01/2013 : TFS 58203
                if (PrefTransfPS.TypePoste.HasValue && PrefTransfPS.TypePoste.Value != TypePoste.PosteProgrammeCentralise)
	            {
                    if (rapport != null)
	                {
	                    var servCentral = TransfPSServiceProxy.ObtientServiceProviderTransfertServeurCentral(ClientContext.Current);
	                    // With web transfer, an unreachable central server is not an error for
	                    // this reception; otherwise it is.
	                    if (!utiliseWebTransfert)
	                    {
	                        // Merging the provider result adds its error to br when the central
	                        // server cannot be reached.
	                        br.Merge(servCentral);
	                    }

	                    if (servCentral.IsSuccess)
	                    {
	                        br.Merge(servCentral.Value.GetService<ITransfPSService>().MajHistoriqueTransfert(rapport));
	                    }
	                }
	            }
	        }

            return br;
        }

        /// <summary>
        /// Méthode permettant la réception du dossier par un service (Service Wcf ou Streaming)
        /// </summary>
        /// <param name="rapport">Rapport de transfert à créer lors de la réception</param>
        /// <param name="cheminPaquetARecevoir">Le chemin du paquet à recevoir</param>
        /// <param name="identifiantTransfert">L'identifiant du transfert en cours</param>
        /// <returns></returns>
        private BusinessResult ReceptionDossierParService(RapportTransfertDossier rapport, string cheminPaquetARecevoir, string identifiantTransfert)
        {
            var br = new BusinessResult();
            
            var serviceSourceWcf = _serviceProviderSource.GetService<ITransfPSService>();
            var serviceSourceOneWay = _serviceProviderSource.GetService<ITransfPSOneWayService>();
            var serviceSourceStreaming = _serviceProviderSource.GetService<ITransfPSStreamingService>();
            try
            {

                // All three contracts are needed: the WCF one for names and polling, the one-way
                // one to start preparation, the streaming one to download.
                if (serviceSourceWcf == null || serviceSourceOneWay == null || serviceSourceStreaming == null)
                {
                    br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur,
                        "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurSource");
                }
                else
                {
                
                    // Update le historique du transfert avec les informations de la source du transfert
                    // ReSharper disable once PossibleInvalidOperationException
                    rapport.NomPosteOrigine = serviceSourceWcf.ObtientNomPosteCourant().Value;

                    rapport.Libelle = Lanlavik.ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.TransfertDossier", CultureInfo.CurrentCulture, CodeDossierCourant, rapport.NomPosteOrigine, rapport.NomPosteDestination);

                    br.Merge(ServiceProviderHelper<ITransfPSService>.Instance.MajHistoriqueTransfert(rapport));

                    // The one-way call only starts the preparation on the source; completion is
                    // learned solely through the polling loop below, so this call must stay before
                    // it.
                    serviceSourceOneWay.PrepareDossier(CodeDossierCourant, identifiantTransfert, _parametreAction.TypeTransfert);
                    SystemException sysEx = null;
                    try
                    {
                        // Attente fin préparation dossier
                        BusinessResult<bool> bres;
                        do
                        {
                            bres = serviceSourceWcf.EstTerminePreparationDossier(identifiantTransfert);
                            // The 2-second pause runs after every poll, including the one that
                            // reports completion, so each reception waits at least 2 s; the loop
                            // has no timeout and keeps polling while the source returns null or
                            // a successful false.
                            Thread.Sleep(2000);
                        } while (bres == null || (bres.IsSuccess && !bres.Value));
                    
                        br.Merge(bres);

                        if (br.IsSuccess)
                        {
                            try
                            {
                                br.Merge(ReceptionDossierParService(serviceSourceStreaming, rapport, cheminPaquetARecevoir));
                            }
                            finally
                            {
                                // The source package is removed in a finally so it is deleted even
                                // when the streaming download throws, but only once preparation
                                // succeeded.
                                br.Merge(serviceSourceWcf.SuppressionPaquetTransfert(rapport.IdTransfert));
                            }
                        }
                    }
                    catch (IOException exio)
                    {
                        sysEx = exio;
                    }
                    catch (UnauthorizedAccessException exunathacc)
                    {
                        sysEx = exunathacc;
                    }
                    catch (SecurityException exsecu)
                    {
                        sysEx = exsecu;
                    }
                    catch (NotSupportedException exnotsup)
                    {
                        sysEx = exnotsup;
                    }
                    finally
                    {
                        if (sysEx != null)
                        {
                            Trace.Write(sysEx, TraceLevel.Error);
                            br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurAccesDestinationTransfert,
                                        "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurDurantTransfert", CodeDossierCourant, sysEx.Message);
                            // On supprime le fichier
                            TransfertPSRules.SupprimerFichier(cheminPaquetARecevoir);
                        }

                        // Supprimer le résultat du traitement pour ne pas le garder sur le poste serveur pour rien
                        serviceSourceWcf.SupprimeResultatTraitement(rapport);
                    }
                }

                return br;
            }
            finally
            {
                // The streaming channel is released in the outer finally, which also covers the
                // early error path where one of the three services was missing.
                ServiceStreamingHelper.LibererServiceStreaming(serviceSourceStreaming);
            }
        }

        /// <summary>
        /// Méthode de réception du dossier depuis un service
        /// </summary>
        /// <param name="serviceSourceStreaming">Le service en streaming où aller chercher le paquet</param>
        /// <param name="rapport">Le rapport d'historique à gérer</param>
        /// <param name="cheminPaquetARecevoir">Le chemin du paquet où on va recevoir</param>
        /// <returns>Un résultat d'opération</returns>
        private BusinessResult ReceptionDossierParService(ITransfPSStreamingService serviceSourceStreaming, RapportTransfertDossier rapport, string cheminPaquetARecevoir)
        {
            var br = new BusinessResult();

            SystemException sysEx = null;

            FileStream fileStream = null;

            // ReSharper disable once UseObjectOrCollectionInitializer
            try
            {
                fileStream = new FileStream(cheminPaquetARecevoir, FileMode.Create,
                                            FileAccess.ReadWrite);
                // FileMode.Create already truncates; seeking to 0 and setting the length to 0
                // keeps the file empty before the copy either way.
                fileStream.Seek(0, SeekOrigin.Begin);
                fileStream.SetLength(0);

                var parametres = new ParametresReceptionDossierStream { RapportTransfertDossier = rapport };
                using (var retour = serviceSourceStreaming.ReceptionDossier(parametres))
                {
                    if (retour != null)
                    {
                        br.Merge(retour.Br);
                    }

                    // A null return with a prior error from the source is not reported twice; only
                    // a silent null becomes the "no return" error.
                    if (br.IsSuccess && retour == null)
                    {
                        br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurRetourReceptionDossier,
                                    "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.SansRetourReceptionDossier");
                    }
                    else
                    {
                        if (_contexte != null)
                        {
                            // Progress is reported against the length announced by the source, so
                            // a wrong Length only skews progress, not the copy itself.
                            var monitoredStream = new MonitoredStream(fileStream, retour.Length);
                            // At least 10 ms between progress events, so a fast copy does not
                            // flood the UI with updates.
                            monitoredStream.MinRateProgress = 10; //Durée mini en ms entre chaque évènement
                            monitoredStream.ProgressWrite += MoniteurFluxReceptionProgressWrite;
                            monitoredStream.ParamsForEvents = _contexte;

                            StreamHelper.CopyStream(retour.Stream, monitoredStream);
                        }
                        else
                        {
                            StreamHelper.CopyStream(retour.Stream, fileStream);
                        }
                    }
                }
            }
            catch (IOException exio)
            {
                sysEx = exio;
            }
            catch (UnauthorizedAccessException exunathacc)
            {
                sysEx = exunathacc;
            }
            catch (SecurityException exsecu)
            {
                sysEx = exsecu;
            }
            catch (NotSupportedException exnotsup)
            {
                sysEx = exnotsup;
            }
            finally
            {
	            if (fileStream != null)
	            {
	                // Mise à jour de la taille du paquet envoyé, pour le numérique informatif (Ko, Mo, Go)
	                TaillePaquetDossierCourant = fileStream.Length;

	                fileStream.Dispose();
	            }

	            if (sysEx != null)
                {
                    Trace.Write(sysEx, TraceLevel.Error);
                    br.AddError(
                        COBusinessErrorKinds.Echanges.TransfertsPosteServeur.
                            ErreurObtentionServiceServeur,
                        "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurDurantTransfert",
                        CodeDossierCourant, sysEx.Message);
                }
            }
            return br;
        }


        /// <summary>
        /// Méthode permettant une réception d'un dossier par web transfert
        /// </summary> 
        /// <param name="rapport">Le rapport d'historique à gérer</param>
        /// <param name="cheminPaquetARecevoir">Le chemin du paquet où l'on va recevoir le dossier</param>
        /// <returns>Résultat d'opération</returns>
        private BusinessResult ReceptionDossierParWebTransfert(RapportTransfertDossier rapport, string cheminPaquetARecevoir)
        {
            var br = new BusinessResult();

            rapport.NomPosteOrigine = TransfPSHelper.NomPosteWebTransfert;
            rapport.Libelle = Lanlavik.ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.TransfertDossier", CultureInfo.CurrentCulture, CodeDossierCourant, rapport.NomPosteOrigine, rapport.NomPosteDestination);

            br.Merge(ServiceProviderHelper<ITransfPSService>.Instance.MajHistoriqueTransfert(rapport));

            SystemException sysEx = null;

            Stream fsPaquet = null;
            var codeHashRecu = string.Empty;
            try
            {
                BusinessResult<WebTransfertAccesseur> bresWT;
                var accesseur = bresWT = WebTransfertHelper.GetAccesseur();
                br.Merge(bresWT);
                if (br.IsSuccess)
                {
                    var brAttenteDownload = bresWT.Value.DebutReceptionDossier(_downloadInfos);
                    br.Merge(brAttenteDownload, COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurWebTransfert);
                    if (br.IsSuccess)
                    {
                        // Télécharger fichier
                        fsPaquet = new FileStream(cheminPaquetARecevoir, FileMode.Create,
                            FileAccess.Write);
                        SimpleBusinessResultV2<string> brDownload;

                        // Avec gestion de la surveillance de l'évènement ProgressWrite
                        if (_contexte != null)
                        {
                            // Progress total comes from FileSize announced by the web transfer
                            // service when the download was opened.
                            var monitoredStream = new MonitoredStream(fsPaquet, brAttenteDownload.Value.FileSize); 
                            monitoredStream.MinRateProgress = 10; //Durée mini en ms entre chaque évènement
                            monitoredStream.ProgressWrite += MoniteurFluxReceptionProgressWrite;
                            monitoredStream.ParamsForEvents = _contexte;
                            brDownload = accesseur.Value.ReceptionDossier(brAttenteDownload.Value.Ticket, monitoredStream);
                        }
                        else
                        {
                            brDownload = accesseur.Value.ReceptionDossier(brAttenteDownload.Value.Ticket, fsPaquet);
                        }
                        
                        // The value returned by the download is the hash the service computed; it
                        // is compared below with the hash of the written file.
                        codeHashRecu = brDownload.Value;

                        br.Merge(brDownload, COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurWebTransfert);
                    }
                }
            }
            catch (IOException exio)
            {
                sysEx = exio;
            }
            catch (UnauthorizedAccessException exunathacc)
            {
                sysEx = exunathacc;
            }
            catch (SecurityException exsecu)
            {
                sysEx = exsecu;
            }
            catch (NotSupportedException exnotsup)
            {
                sysEx = exnotsup;
            }
            finally
            {
	            if (fsPaquet != null)
	            {
	                // Mise à jour de la taille du paquet envoyé, pour le numérique informatif (Ko, Mo, Go)
	                TaillePaquetDossierCourant = fsPaquet.Length;

	                // The file must be closed before the hash is computed below, otherwise it
	                // would be read while still open for writing.
	                fsPaquet.Dispose();
	            }

                if (sysEx != null)
                {
                    Trace.Write(sysEx, TraceLevel.Error);
                    br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, 
                        "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurDurantTransfert", CodeDossierCourant, sysEx.Message);
                    // On supprime le fichier
                    TransfertPSRules.SupprimerFichier(cheminPaquetARecevoir);
                }
            }

            // Si ok vérifier empreinte
            if (br.IsSuccess && !(string.Equals(FilesCompare.GenerateHashKey(cheminPaquetARecevoir), codeHashRecu)))
            {
                // Empreinte différente : erreur
                br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurWebTransfert,
                    "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.WebTransfertFichierDifferent");
                // On supprime le fichier
                TransfertPSRules.SupprimerFichier(cheminPaquetARecevoir);
            }

            return br;
        }

        /// <summary>
        /// Méthode permettant la réception du dossier par le répertoire
        /// </summary>
        /// <param name="rapport">Le rapport à gérer pour cette opération</param>
        /// <param name="nasSource">Source de réception</param>
        /// <param name="cheminPaquetARecevoir">Chemin du paquet où on va recevoir le dossier</param>
        /// <param name="modifieEtatDossierEnCopie">true si le transfert demandé est actualisé
        ///     et le dossier reçu est l'original</param>
        /// <returns>Résultat d'opération dont la valeur est la date à laquelle le fichier a été crée</returns>
        private BusinessResult<DateTime> ReceptionDossierParRepertoire(RapportTransfertDossier rapport, ServeurTransfert nasSource, string cheminPaquetARecevoir, out bool modifieEtatDossierEnCopie)
        {
            var br = new BusinessResult<DateTime>();

            modifieEtatDossierEnCopie = false;

            if (string.IsNullOrEmpty(nasSource.RepertoireSauvegardeDossier))
            {
                br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurRepertoireSauvegardeServeur, 
                    "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurParametrageRepertoireStockageServeur", 
                    nasSource.NomServeur);
            }
            else
            {
                // On met à jour une ligne de traçabilité dans l'historique
                rapport.NomPosteOrigine = nasSource.NomServeur;
                rapport.Libelle = Lanlavik.ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.TransfertDossier", CultureInfo.CurrentCulture, CodeDossierCourant, rapport.NomPosteOrigine, rapport.NomPosteDestination);
                br.Merge(ServiceProviderHelper<ITransfPSService>.Instance.MajHistoriqueTransfert(rapport));

                br.Merge(VerifierExistenceRepertoireNAS(nasSource));

                if (br.IsSuccess)
                {
                    // Fichier source
                    var infoFichierSource = new FileInfo(Path.Combine(nasSource.RepertoireSauvegardeDossier,
                        CodeDossierCourant + TransfertPSRules.ExtensionPaquetTransfert));
                    if (!infoFichierSource.Exists)
                    {
                        br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurRepertoireSauvegardeServeur, 
                            "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurDossierNonTrouveNAS", CodeDossierCourant, nasSource.RepertoireSauvegardeDossier);
                    }


                    // Enregistrement de la date de dernière modification du paquet source
                    br.Value = infoFichierSource.LastWriteTime;

                    // Fichier cible
                    var infoFichierCible = new FileInfo(cheminPaquetARecevoir);
                    // Copy and work-request transfer both run even after an earlier error; their
                    // errors are merged into the same result.
                    br.Merge(TransfertFichierServeurNAS(infoFichierCible, infoFichierSource, nasSource.NomServeur));

                    br.Merge(ReceptionDemandeTravauxNAS(infoFichierCible, nasSource));

                    if (br.IsSuccess)
                    {
                        if (File.Exists(cheminPaquetARecevoir))
                        {
                            // On vérifie des informations dans le dossier qu'on vient de recevoir
                            var bRes = PaquetTransfPSHelper.ObtentionFichierMetaDonnees(cheminPaquetARecevoir);

                            br.Merge(bRes);
                            if (bRes.IsSuccess)
                            {
                                var typeTransfertDossierRecu = PaquetTransfPSHelper.ChargeTypeTransfertDossier
                                    ((ContainerRootDescription)bRes.Value);

                                br.Merge(typeTransfertDossierRecu);
                                if (typeTransfertDossierRecu.IsSuccess)
                                {
                                    // On était à jour mais le paquet envoi n'était pas l'originale
                                    if (_parametreAction.TypeTransfert == TypeDossierTransfert.Original &&
                                        typeTransfertDossierRecu.Value != TypeDossierTransfert.Original)
                                    {
                                        br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurAccesDestinationTransfert,
                                            "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurDossierNonTrouveOriginalNAS", 
                                            CodeDossierCourant, nasSource.RepertoireSauvegardeDossier);
                                    }
                                    else if (_parametreAction.TypeTransfert == TypeDossierTransfert.Actualise)
                                    {
                                        // For an updated transfer, receiving the original signals
                                        // that the local copy's state must change.
                                        modifieEtatDossierEnCopie = typeTransfertDossierRecu.Value == TypeDossierTransfert.Original;
                                    } 
                                }
                            }
                        }
                    }
                }
            }

            return br;
        }

        /// <summary>
        /// Copie les demande de travaux pour la société demandée
        /// </summary>
        /// <param name="infoFichierCible">fichier impulsion recu</param>
        /// <param name="serveurSource">Serveur source des demandes de travaux</param>
        /// <returns></returns>
        private BusinessResult ReceptionDemandeTravauxNAS(FileInfo infoFichierCible, ServeurTransfert serveurSource)
        {
            var br = new BusinessResult();

            var dossierCibleParent = infoFichierCible.DirectoryName;
            SystemException sysEx = null;
            try
            {
                // ToList snapshots the file list before moving files out of the source directory
                // during the loop.
                foreach (var fic in Directory
                    .GetFiles(
                        serveurSource.RepertoireSauvegardeDossier,
                        TransfertPSRules.ObtientMasqueNomsFichierDmdTrv(CodeDossierCourant), // Obtention du masque
                        SearchOption.TopDirectoryOnly)
                    .ToList())
                {
                    var ficDemTrv = new FileInfo(fic);

                    // Fichier cible
                    var nomEtCheminCible = Path.Combine(dossierCibleParent, ficDemTrv.Name);

                    // Copy and move both fail if the target exists, so any previous target file is
                    // deleted first.
                    if (File.Exists(nomEtCheminCible))
                    {
                        File.Delete(nomEtCheminCible);
                    }

                    // A programme workstation copies so that other programme workstations can
                    // still receive the same requests; a server moves them, consuming them.
                    if (PrefTransfPS.TypePoste == TypePoste.PosteProgramme)
                    {
                        // si on est en poste prog, on fait une copie car on fait du multipostes prog en réception
                        ficDemTrv.CopyTo(nomEtCheminCible);
                    }
                    else
                    {
                        // Pour une application serveur, on déplace simplement le fichier
                        ficDemTrv.MoveTo(nomEtCheminCible);
                    }
                }
            }
            catch (IOException exio)
            {
                sysEx = exio;
            }
            catch (UnauthorizedAccessException exunathacc)
            {
                sysEx = exunathacc;
            }
            catch (SecurityException exsecu)
            {
                sysEx = exsecu;
            }
            catch (NotSupportedException exnotsup)
            {
                sysEx = exnotsup;
            }
            finally
            {
                if (sysEx != null)
                {
                    Trace.Write(sysEx, TraceLevel.Error);
                    br.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurAccesDestinationTransfert, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurTransfertDemandeTravaux", CodeDossierCourant);
                }
            }

            return br;
        }
#endregion
	}
}

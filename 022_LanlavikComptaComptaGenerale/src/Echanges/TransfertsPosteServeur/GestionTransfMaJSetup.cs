using System.Collections.Generic;
using System.IO;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Description;
using Lanlavik.IO;
using Lanlavik.Reflection;
using Generic = System.Collections.Generic;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Progiciel.ServiceModel;

#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Classe host pour le "setup".
    /// </summary>
    public class GestionTransfMaJSetup : GestionTransfMaJ
    {
        /// <summary>
        /// Méthode permettant de charger les caractéristiques du serveur central.
        /// </summary>
        /// <returns>Le résultat métier contenant les caractéristiques du serveur central.</returns>
        protected override BusinessResult<ServeurTransfert> ChargeCaracteristiquesServeurCentral()
        {
            // On charge les caractéristiques du serveur central en se basnat sur le service externe.
            return ServeurDataProvider.ChargeCaracteristiquesServeurCentralServiceExterne();
        }

        /// <summary>
        /// Méthode permettant de charger les caractéristiques d'un serveur.
        /// </summary>
        /// <param name="nomServeur">Le nom du serveur pour lequel on souhaite charger les caractéristiques.</param>
        /// <param name="typeServeur">Le type du serveur.</param>
        /// <returns>Le résultat métier contenant le serveur en question.</returns>
        protected override BusinessResult<ServeurTransfert> ChargeCaracteristiquesServeur(string nomServeur, ContexteTypeServeur typeServeur)
        {
            return ServeurDataProvider.ChargeCaracteristiquesServeur(PrefTransfPS.NomPoste, false, ContexteTypeServeur.ServeurDestinationTransfert, true);

        }

        /// <summary>
        /// Méthode permettant de charger les caractéristiques du serveur de rattachement d'un collaborateur.
        /// </summary>
        /// <param name="codeCollaborateur">Le code du collaborateur pour lequel on souhaite récupérer le serveur de rattachement.</param>
        /// <returns>Le résultat métier contenant le serveur de rattachement.</returns>
        protected override BusinessResult<ServeurTransfert> ChargeCaracteristiquesServeurRattachementColla(string codeCollaborateur)
        {
            // On charge les caractéristiques du serveur de rattachement d'un collaborateur en se basnat sur le service externe.
            return ServeurDataProvider.ChargeCaracteristiquesServeurRattachementCollaV1(codeCollaborateur);
        }

        /// <summary>
        /// Méthode permettant de charger une liste des serveurs.
        /// </summary>
        /// <param name="codeCollaborateur">Le code du collaborateur pour lequel on souhaite récupérer le serveur de rattachement.</param>
        /// <param name="codesDossier">Les codes des dossiers pour lesquels on souhaite récupérer les serveurs.</param>
        /// <returns>Le résultat métier contenant le serveur de rattachement.</returns>
        protected override BusinessResult<System.Collections.Generic.Dictionary<string, CaracteristiquesServeur>> ChargerServeurs(string codeCollaborateur, System.Collections.Generic.List<string> codesDossier)
        {
            // On charge les caractéristiques du serveur de rattachement d'un collaborateur en se basnat sur le service externe.
            return ServeurDataProvider.ChargerServeursServiceExterne(codeCollaborateur, codesDossier);
        }

        /// <summary>
        /// Méthode permettant de réaliser l'appel du service de réception distante.
        /// </summary>
        /// <param name="serviceProvider">Le service provider permettant d'accéder au service distant.</param>
        /// <param name="parametresReception">Les paramètres de réception.</param>
        /// <returns>Le retour de la réception de la mise à jour.</returns>
        protected override RetourReceptionMiseAJourStream AppelReceptionMiseAJour(ServiceProvider serviceProvider, ParametresReceptionMiseAJourStream parametresReception)
        {
            // On commence par créer les paramètres d'appel sur le service distant.
            ParametresReceptionMiseAJourStreamV1 param = new ParametresReceptionMiseAJourStreamV1();
            // On positionne l'identifiant de la mise à jour.
            param.IdMiseAJour = parametresReception.IdMiseAJour;

            // On positionne le contexte externe dans les paramètres d'appel.
            ExternalContextV1 context = new ExternalContextV1();
            // The caller's client context is copied into the call parameters so the remote service
            // sees the same context as the local caller.
            serviceProvider.ClientContext.CopyToExternalContext(context);
            param.Contexte = context;
            RetourReceptionMiseAJourStream serviceResponse = new RetourReceptionMiseAJourStream();
            // The result is created before the remote call so that errors from the remote response
            // can be merged into it.
            serviceResponse.Br = new BusinessResult();

            // On récupère le service distant avec lequel communiquer.
            ITransfPSMiseAJourStreamingServiceV1 transfPSMiseAJourService = serviceProvider.GetService<ITransfPSMiseAJourStreamingServiceV1>();
            // The finally block releases the streaming service even when the remote call or the
            // stream copy throws.
            try
            {
                // On appelle le service distant.
                using (RetourReceptionMiseAJourStreamV1 remoteServiceResponse = transfPSMiseAJourService.ReceptionMiseAJour(param))
                {
                    // On récupère le résultat métier (en "convertissant" pour respecter les messages d'erreur habituels de SChange).
                    serviceResponse.Br.Merge(remoteServiceResponse.BusinessResult, COBusinessErrorKinds.DonneeIncorrecte);
                    // The update description is converted only when present, so a failed remote
                    // call still returns its merged errors with MiseAJour left unset.
                    if (remoteServiceResponse.MiseAJour != null)
                    {
                        serviceResponse.MiseAJour = TransfertPSRules.TransformerEnMiseAJour(remoteServiceResponse.MiseAJour);
                    }
                    // When the remote side sends no stream, serviceResponse.Stream stays unset, so
                    // callers must handle an update with no data.
                    if (remoteServiceResponse.Stream != null)
                    {
                        // The remote stream is copied into memory because the remote response is
                        // disposed when the using block ends, so the caller could not read the
                        // remote stream after this method returns.
                        serviceResponse.Stream = new System.IO.MemoryStream();
                        StreamHelper.CopyStream(remoteServiceResponse.Stream, serviceResponse.Stream);
                        // Rewind after the copy so the caller reads the update data from the first
                        // byte rather than from the end of the buffer.
                        serviceResponse.Stream.Position = 0;
                    }
                }
            }
            finally
            {
                // On libère notre service.
                ServiceStreamingHelper.LibererServiceStreaming(transfPSMiseAJourService);
            }
            // On retourne bien évidemment notre retour du "service".
            return serviceResponse;
        }

        /// <summary>
        /// Méthode permettant de charger l'historique des mises à jour sur le serveur central.
        /// </summary>
        /// <param name="idMiseAJour">L'identifiant de la mise à jour pour laquelle charger l'historique.</param>
        /// <returns>Le résultat métier contenant la liste des historiques.</returns>
        protected override BusinessResult<Generic.List<HistoMiseAJour>> ChargerListeHistoriqueMiseAJourServeurCentral(string idMiseAJour)
        {
            // On commence par préparer et émettre l'appel du service.
            ExternalContextV1 context = new ExternalContextV1();
            // The central provider's context is used because the history is always read from the
            // central server here, whatever the source server is.
            ServeurDataProvider.ServiceProviderCentral.ClientContext.CopyToExternalContext(context);
            SimpleBusinessResultV2<Generic.List<HistoMiseAJourV1>> serviceResponse = ServeurDataProvider.ServicesCentralV1.ChargerListeHistoriqueMiseAJour(context, idMiseAJour);

            // On prépare ensuite notre résultat métier que l'on alimente selon les informations reçues.
            BusinessResult<Generic.List<HistoMiseAJour>> businessResult = new BusinessResult<Generic.List<HistoMiseAJour>>();
            // The remote errors are merged first, so they are reported even when no list comes
            // back.
            businessResult.Merge(serviceResponse, COBusinessErrorKinds.DonneeIncorrecte);
            // Value stays unset when the service returns no list. An empty list gives an empty,
            // non-null Value.
            if (serviceResponse.Value != null)
            {
                // On répercute le résultat reçu.
                businessResult.Value = new Generic.List<HistoMiseAJour>();
                // Order is kept: each remote history entry is converted one by one in the order
                // received.
                foreach (HistoMiseAJourV1 histoMiseAJourV1 in serviceResponse.Value)
                {
                    // On ajoute l'histo de mise à jour à notre liste.
                    businessResult.Value.Add(TransfertPSRules.TransformerEnHistoMiseAJour(histoMiseAJourV1));
                }
            }
            return businessResult;
        }

        /// <summary>
        /// Méthode permettant de récupérer un page SELIFE en cache (s'il y en a une).
        /// </summary>
        /// <param name="clientContext">Le contexte client concerné (on peut passer null, il récupérera le contexte courant).</param>
        /// <param name="serveurDeMiseAJour">Les informations concernant le serveur de mise à jour concerné.</param>
        /// <param name="versionServiceDistant">La version du service concernée</param>
        /// <returns>Le service provider trouvé en cache, null sinon.</returns>
        protected override ServiceProvider ObtenirServiceProviderSiDejaPresentEnCache(ClientContext clientContext, ServeurTransfert serveurDeMiseAJour, string versionServiceDistant)
        {
            return ServeurDataProvider.ObtenirServiceProviderSiDejaPresentEnCache(ClientContext.Current, serveurDeMiseAJour, versionServiceDistant, true);
        }

        /// <summary>
        /// Permet de déterminer le type de poste source (le poste duquel on réalise la mise à jour) - il permet de "chayer" un peu le code du constructeur.
        /// </summary>
        /// <param name="serveurDeMiseAJour">Les caractéristiques du serveur de mise à jour.</param>
        /// <param name="fournisseurService">Le service provider permettant de récupérer les services serveur.</param>
        protected override BusinessResult DeterminerTypePosteSource(ServeurTransfert serveurDeMiseAJour, ServiceProvider fournisseurService)
        {
            // On initialise le résultat métier.
            BusinessResult businessResult = new BusinessResult();

            // On commence par déterminer si on on a accès au service.
            if (serveurDeMiseAJour.ModeTransfertAgence == ModeTransfertAgence.ServeurDistant && fournisseurService != null)
            {
                // On définit notre type poste source par défaut.
                _typePosteSource = TypePoste.Serveur;

                // On récupère le service permettant de communiquer avec l'autre poste.
                ITransfPSServiceV1 transfertPSService = fournisseurService.GetService<ITransfPSServiceV1>();
                // When the service cannot be obtained, the error is recorded and _typePosteSource
                // keeps the Serveur value set just above.
                if (transfertPSService == null)
                {
                    businessResult.AddError(Lanlavik.Compta.Common.COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurSource");
                }
                else
                {
                    // On prépare le contexte externe d'appel.
                    ExternalContextV1 contexteExterne = new ExternalContextV1();
                    fournisseurService.ClientContext.CopyToExternalContext(contexteExterne);
                    // On lance l'appel permettant de récupérer le nom et le type du poste source - il s'agit juste d'une vérif.
                    int typePosteServeurEntier;
                    // The output value is read right after the call. If the call reports an error,
                    // its messages are still merged here, and the value received then decides the
                    // branch below.
                    businessResult.Merge(transfertPSService.ObtientNomEtTypePosteCourant(contexteExterne, out typePosteServeurEntier)
                        , COBusinessErrorKinds.DonneeIncorrecte);
                    //On "traduit" le type du poste source si on est ok.
                    if (typePosteServeurEntier == 1)
                    {
                        // The remote side reports 1 for a collaborator workstation.
                        _typePosteSource = TypePoste.Collaborateur;
                    }
                    else if (typePosteServeurEntier == 2)
                    {
                        // The remote side reports 2 for a server.
                        _typePosteSource = TypePoste.Serveur;
                    }
                    else
                    {
                        // Any other value, including one received after a failed call, leaves the
                        // source type as AUCUN rather than keeping the default Serveur set above.
                        _typePosteSource = TypePoste.Aucun;
                    }
                }
            }

            // On retourne notre résultat métier.
            return businessResult;
        }

        /// <summary>
        /// Méthode permettant de récupérer le service idéal parmi ITransfPSServiceV1 en fonction de plusieurs conditions.
        /// </summary>
        /// <param name="provider"></param>
        /// <param name="modeTransfertAgence"></param>
        /// <returns></returns>
        private BusinessResult<ITransfPSServiceV1> RecupererServiceTransfPSServiceV1(ServiceProvider provider, ModeTransfertAgence modeTransfertAgence)
        {
            BusinessResult<ITransfPSServiceV1> résultat = new BusinessResult<ITransfPSServiceV1>();
            
            // The source server's own service is used only in remote-server mode with a provider.
            // Every other case falls back to the central server's service.
            if (provider != null && modeTransfertAgence == ModeTransfertAgence.ServeurDistant)
            {
                résultat.Value = provider.GetService<ITransfPSServiceV1>();
                if (résultat.Value == null)
                    résultat.AddError(Lanlavik.Compta.Common.COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur,
                        "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurSource");
            }
            else
            {
                //Switch vers le Serveur Central car l'instance du provider sera déjà condamnée en .Controle.
                if (ServeurDataProvider != null)
                {
                    // The central service can still be missing here. The check below then reports
                    // the central-server error instead of the source-server one.
                    résultat.Value = ServeurDataProvider.ServicesCentralV1;
                }
                if (résultat.Value == null)
                    résultat.AddError(Lanlavik.Compta.Common.COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur,
                        "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurCentral");
            }

            return résultat;
        }

        /// <summary>
        /// Méthode permettant de récupérer la liste des mises à jour à réaliser.
        /// </summary>
        /// <param name="provider">Le service provider à utiliser (correspond au service provider du serveur source).</param>
        /// <param name="modeTransfertAgence"></param>
        /// <param name="nomPosteSource">Le nom du poste source.</param>
        /// <param name="nomPosteDestination">Le nom du poste destination.</param>
        /// <param name="typePosteDestination">Le type du poste destination.</param>
        /// <param name="typeMiseAJour"></param>
        /// <param name="listeDossiers">La liste des dossiers pour lesquels on souhaite récupérer les mises à jour correspondantes.</param>
        /// <param name="listeCollaborateurs">La liste des collaborateurs pour lesquels on souhaite récupérer les mises à jour correspondantes.</param>
        /// <param name="liensSiteServeur">Les liens permettant de faire le lien entre les clés primaires des serveurs/sites distants et celles du serveur/site utilisé actuelement.</param>
        /// <param name="modeStockageCollaborateur"></param>
        /// <returns>Le résultat métier le résultat métier contenant la liste des mises à jour à réaliser.</returns>
        protected override BusinessResult<Generic.List<MiseAJour>> FournirListeMisesAJour(ServiceProvider provider, ModeTransfertAgence modeTransfertAgence, string nomPosteSource, string nomPosteDestination, TypePoste typePosteDestination, TypeMiseAJour typeMiseAJour, Generic.List<string> listeDossiers, Generic.List<string> listeCollaborateurs, Generic.List<LienSiteServeur> liensSiteServeur, ModeStockageCollab modeStockageCollaborateur)
        {
            BusinessResult<Generic.List<MiseAJour>> résultat = new BusinessResult<Generic.List<MiseAJour>>();

            BusinessResult<ITransfPSServiceV1> serviceTransfPSService = RecupererServiceTransfPSServiceV1(provider, modeTransfertAgence);
            // Errors from the service lookup are carried into the result, so a missing service is
            // reported to the caller instead of just giving an empty list.
            résultat.Merge(serviceTransfPSService);

            // The remote list is requested only when a service was obtained without error.
            // Otherwise the result carries only the errors merged above and Value stays unset.
            if (serviceTransfPSService.IsSuccess && serviceTransfPSService.Value != null)// Sous réserve de récupérer le service.
            {

                //---------------------------------------------
                // On commence par créer les paramètres 
                //---------------------------------------------
                ExternalContextV1 context = new ExternalContextV1();
                // With no provider, the service in use is the central one, so the call context is
                // taken from the central service provider.
                if (provider != null)
                {
                    provider.ClientContext.CopyToExternalContext(context);
                }
                else
                {
                    // This branch needs ServeurDataProvider and its central provider to be set.
                    // This path is reached only after a central service was found.
                    ServeurDataProvider.ServiceProviderCentral.ClientContext.CopyToExternalContext(context);
                }

                //--------------------------------------------
                // On appelle le webservice distant
                //--------------------------------------------
                ListeMiseAJourParamV1 listeMiseAJourParam = new ListeMiseAJourParamV1()
                {
                    LiensSiteServeur = TransfertPSRules.TransformerEnListeLienV1(liensSiteServeur),
                    ListeCollaborateurs = listeCollaborateurs,
                    ListeDossiers = listeDossiers,
                    ModeStockageCollaborateur = TransfertPSRules.TransformerEnModeStockaheCollabV1(modeStockageCollaborateur),
                    NomPosteDestination = nomPosteDestination,
                    NomPosteSource = nomPosteSource,
                    TypeMiseAJour = TransfertPSRules.TransformerEnTypeMiseAJourV1(typeMiseAJour),
                    TypePoste = TransfertPSRules.TransformerEnTypePosteV1(typePosteDestination),
                };
                SimpleBusinessResultV2<Generic.List<MiseAJourV1>> serviceResult = serviceTransfPSService.Value.FournirListeMisesAJour(context, listeMiseAJourParam);
                // Errors from the remote list call are reported as transfer errors, unlike the
                // other calls in this class, which report incorrect data.
                résultat.Merge(serviceResult, COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurTransfertMiseAJour);
                // Value is filled only when the remote side returned a list. An empty list is
                // still converted, so callers can tell "no updates" apart from "no answer".
                if (serviceResult.Value != null)
                {
                    résultat.Value = TransfertPSRules.TransformerEnMiseAJours(serviceResult.Value);
                }
            }
            return résultat;
        }

        /// <summary>
        /// Méthode permettant de mettre à jour l'historique.
        /// </summary>
        /// <param name="provider">Le service provider utilisé pour récupérer le service sur le serveur distant.</param>
        /// <param name="result">Le résultat métier dans lequel il faudrait remonter les erreurs.</param>
        /// <param name="miseAJourActualisee">L'objet contenant les informations de mise à jour.</param>
        /// <param name="historiqueMiseAJour">Les informations d'historique de MAJ.</param>
        protected override void MajHistoriqueSurServeurDistant(ServiceProvider provider, BusinessResult result, MiseAJour miseAJourActualisee, HistoMiseAJour historiqueMiseAJour)
        {
            // Without a provider, nothing is sent and no error is added to result, so the history
            // is not updated remotely in that case.
            if (provider != null)
            {
                // On commence par récupérer le service permettant de communiquer avec le poste distant.
                ITransfPSServiceV1 transfertPSService = provider.GetService<ITransfPSServiceV1>();
                // A missing service is skipped in the same silent way, with no error added to
                // result.
                if (transfertPSService != null)
                {
                    // On prépare le contexte externe d'appel.
                    ExternalContextV1 contexteExterne = new ExternalContextV1();
                    provider.ClientContext.CopyToExternalContext(contexteExterne);
                    // On transforme la mise à jour récupérée en MiseAJourV1 que l'on passera en paramètre à l'interface.
                    MiseAJourV1 miseAJourV1 = TransfertPSRules.TransformerEnMiseAJourV1(miseAJourActualisee);
                    // End of reception is signalled before the history is written. Both calls are
                    // always made, even if the first one reports an error, and their errors
                    // accumulate in the caller's result.
                    result.Merge(transfertPSService.FinReceptionMiseAJour(contexteExterne, miseAJourV1), COBusinessErrorKinds.DonneeIncorrecte);
                    // On mettra ensuite à jour l'historique sur le serveur concerné
                    HistoMiseAJourV1 histoMiseAJourV1 = TransfertPSRules.TransformerEnHistoriqueMiseAJourV1(historiqueMiseAJour);
                    // The history is sent after the end-of-reception notice, so the remote history
                    // reflects the actualised update.
                    result.Merge(transfertPSService.MajHistoriqueMiseAJour(contexteExterne, histoMiseAJourV1), COBusinessErrorKinds.DonneeIncorrecte);
                }
            }
        }

        /// <summary>
        /// Méthode permettant de mettre à jour les données du serveur central.
        /// </summary>
        /// <param name="typePoste">Le type du poste de mise à jour.</param>
        /// <param name="listeMiseAJour">La liste des mises à jour à réaliser (s'il y en a).</param>
        /// <returns>Le résultat métier contenant les erreurs de mise à jour s'il y en a.</returns>
        protected override BusinessResult MiseAJourDonneesServeurCentral(TypePoste typePoste, Generic.List<MiseAJour> listeMiseAJour)
        {
            // On commence par initialiser le résultat métier.
            BusinessResult businessResult = new BusinessResult();

            // Si on n'est pas sur un poste Serveur
            if (typePoste != TypePoste.Serveur)
            {
                // On convertit notre liste en liste MiseAJourV1.
                Generic.List<MiseAJourV1> miseAJourV1List = TransfertPSRules.TransformerEnListeMiseAJourV1(listeMiseAJour);

                // On prépare le contexte externe d'appel pour notre service externe.
                ExternalContextV1 context = new ExternalContextV1();
                // Only non-server workstations push changes to the central server. A server
                // workstation returns an empty result without calling anything.
                ServeurDataProvider.ServiceProviderCentral.ClientContext.CopyToExternalContext(context);

                // On met à jour les informations (on utilise la nouvelle méthode et on suppose qu'il s'agit ici toujours d'un service V1).
                SimpleBusinessResultV2 resultatModifMAJ = ServeurDataProvider.ServicesCentralV1.ModifierListeMiseAJour(context, miseAJourV1List);
                // Errors from the central service are merged as incorrect-data errors. An empty
                // list is still sent to the central service.
                businessResult.Merge(resultatModifMAJ, COBusinessErrorKinds.DonneeIncorrecte);
            }
            // On retourne notre résultat métier.
            return businessResult;
        }

        /// <summary>
        /// Méthode permettant de vérifier si un service externe est présent ou non.
        /// </summary>
        /// <param name="provider"></param>
        /// <param name="modeTransfertAgence"></param>
        /// <returns></returns>
        protected override BusinessResult<bool> VerifierRecupererServiceTransfPSService(ServiceProvider provider, ModeTransfertAgence modeTransfertAgence)
        {
            // This follows the same selection rules as RecupererServiceTransfPSServiceV1, but
            // returns only whether a service was found.
            BusinessResult<ITransfPSServiceV1> transfPSService = new BusinessResult<ITransfPSServiceV1>();
            if (provider != null && modeTransfertAgence == ModeTransfertAgence.ServeurDistant)
            {
                transfPSService.Value = provider.GetService<ITransfPSServiceV1>();
                if (transfPSService.Value == null)
                {
                    transfPSService.AddError(Lanlavik.Compta.Common.COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur,
                        "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurSource");
                }
            }
            else
            {
                // When the mode is not remote-server or there is no provider, presence is judged
                // on the central server's service.
                if (ServeurDataProvider != null)
                {
                    transfPSService.Value = ServeurDataProvider.ServicesCentralV1;
                }
                if (transfPSService.Value == null)
                {
                    transfPSService.AddError(
                        Lanlavik.Compta.Common.COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur,
                        "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurCentral");
                }
            }

            BusinessResult<bool> résultat = new BusinessResult<bool>();
            résultat.Merge(transfPSService);
            // Value is true whenever a service instance was found, even if errors were merged.
            // Callers should check both Value and IsSuccess.
            résultat.Value = (transfPSService.Value != null);

            return résultat;
        }

        /// <summary>
        /// Méthode permettant de vérifier si le service tranfPSMiseAJourStreamingService est présent ou non
        /// </summary>
        /// <param name="serviceProvider"></param>
        /// <returns></returns>
        protected override bool VerifierAccessTransfPSMiseAJourStreamingService(ServiceProvider serviceProvider)
        {
            ITransfPSMiseAJourStreamingServiceV1 transfPSMiseAJourService = serviceProvider.GetService<ITransfPSMiseAJourStreamingServiceV1>();

            try
            {
                // The return value is computed before the finally block runs, so the streaming
                // service obtained only for this check is released in every case.
                return transfPSMiseAJourService != null;
            }
            finally
            {
                // On libère notre service.
                ServiceStreamingHelper.LibererServiceStreaming(transfPSMiseAJourService);
            }
        }
        /// <summary>
        /// Méthode permettant de vérifier que notre web service distant permet de récupérer des informations sur un serveur qui doit exister.
        /// </summary>
        /// <param name="nomServeur">Le nom du serveur dont on veut s'assurer qu'il est bien défini.</param>
        /// <returns></returns>
        protected override BusinessResult VerifierExistenceServeurParametre(string nomServeur)
        {
            // Non-server workstations check the server name through the central server. Server
            // workstations use the base implementation.
            if(PrefTransfPS.TypePoste != TypePoste.Serveur)
            {
                // On prépare le contexte externe d'appel pour notre service externe.
                ExternalContextV1 context = new ExternalContextV1();
                ServeurDataProvider.ServiceProviderCentral.ClientContext.CopyToExternalContext(context);

                // On met à jour les informations (on utilise la nouvelle méthode et on suppose qu'il s'agit ici toujours d'un service V1).
                BusinessResult resultatModifMAJ = new BusinessResult();
                // The central provider must supply ITransfPSServiceV1 here, because the returned
                // instance is used without a null check.
                resultatModifMAJ.Merge(RecupererInstanceServiceTransfPSServiceV1(PrefTransfPS).VerifierExistenceServeurParametre(context, nomServeur), COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurAccesDestinationTransfert);
                return resultatModifMAJ;
            }
            else
            {
                // On a server workstation, RecupererInstanceServiceTransfPSServiceV1 would return
                // null, so the base check is used instead.
                return base.VerifierExistenceServeurParametre(nomServeur);
            }

        }

        /// <summary>
        /// Méthode permettant de retourner l'instance du service d'échanges pour le transfert des postes serveur en fonction des paramètres de préférence.
        /// </summary>
        /// <param name="preferencePosteCourant">Les paramètres liés au Préférénces du transfert des postes/serveur.</param>
        /// <returns>Le service du transfert des postes serveur en fonction des paramètres de préférence.</returns>
        private ITransfPSServiceV1 RecupererInstanceServiceTransfPSServiceV1(CO_PrefTransfPS preferencePosteCourant)
        {
            ITransfPSServiceV1 résultat;

            // An instance is looked up only for non-server workstations, which always go through
            // the central server.
            if (preferencePosteCourant.TypePoste != TypePoste.Serveur)
            {
                //On est poste ou serveur, on est  forcéement sur un Serveur distant ou Serveur Centrale, donc une instance de service est dispo.
                résultat = ServeurDataProvider.ServiceProviderCentral.GetService<ITransfPSServiceV1>();
            }
            else
            {
                // Server workstations get null, so callers must not reach this method from a
                // server workstation without checking the result.
                résultat = null;
            }

            return résultat;
        }

    }
}

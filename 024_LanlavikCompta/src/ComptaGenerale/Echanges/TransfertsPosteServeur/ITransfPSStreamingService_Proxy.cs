using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Proxy pour le service ITransfPSStreamingService.
    /// </summary>
    public class ITransfPSStreamingService_Proxy : SingleChannelProxyBase, ITransfPSStreamingService, IServiceBase
    {
        
        /// <summary>
        /// Constructeur par defaut.
        /// </summary>
        /// <param name="caller">Caller utilisé.</param>
        /// <param name="serviceProvider">Service provider.</param>
        /// <param name="clientContext">Contexte du SI.</param>
        public ITransfPSStreamingService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        /// <summary>
        /// Fonction du service ITransfPSStreamingService.EnvoiDossier(). Effectue l'envoi du dossier demandé par un transfert poste serveur d'initialisation.
        /// </summary>
        /// <param name="parametresEnvoiDossierStream">Paramètres nécessaires à l'envoi d'un dossier au transfert poste serveur.</param>
        /// <returns>Token de téléchargement et statut du transfert poste serveur.</returns>
        public virtual RetourEnvoiDossierStream EnvoiDossier(ParametresEnvoiDossierStream parametresEnvoiDossierStream)
        {
            // Every public call is bracketed by BeforeCall and AfterCall with the same operation
            // name. The finally below makes AfterCall run once, whether the call returns or
            // rethrows.
            this.BeforeCall("EnvoiDossier");
            // Counts failed attempts only. It is 0 when the first failure reaches OnExceptionCall,
            // 1 on the second, and so on.
            int attemptsCount = 0;
            SingleChannelCallParameter parameter0;
            RetourEnvoiDossierStream result;
            try {
                // This loop has no bound of its own. It ends only by returning a result, or by
                // rethrowing when OnExceptionCall refuses another attempt.
                for (
                ; (true); 
                ) {
                    try {
                        // The call parameter is rebuilt on every attempt, but it always wraps the
                        // same argument object. It is typed with the declared parameter class, not
                        // the runtime type of the argument.
                        parameter0 = new SingleChannelCallParameter(parametresEnvoiDossierStream, typeof(ParametresEnvoiDossierStream), SingleChannelCallParameterModifier.None);
                        // The operation is picked by a name string, so the string must stay equal
                        // to the contract method name. A result of another type fails the cast
                        // inside the try, and that failure goes through OnExceptionCall like any
                        // other.
                        result = ((RetourEnvoiDossierStream)(this.CallMethod(typeof(ITransfPSStreamingService), "EnvoiDossier", new SingleChannelCallParameter[] {
                                    parameter0})));
                        return result;
                    }
                    catch (System.Exception e) {
                        // A true return means another attempt. The count is raised only after this
                        // decision, so the first failure is judged with 0.
                        if (this.OnExceptionCall(e, attemptsCount)) {
                            attemptsCount = (attemptsCount + 1);
                        }
                        else {
                            // The bare throw keeps the original stack trace of the attempt that
                            // failed last.
                            throw;
                        }
                    }
                }
            }
            finally {
                // Runs once, after the final attempt, not between retries.
                this.AfterCall("EnvoiDossier");
            }
        }
        
        /// <summary>
        /// Fonction du service ITransfPSStreamingService.ReceptionDossier(). Effectue la réception du dossier envoyé par un transfert poste serveur d'initialisation.
        /// </summary>
        /// <param name="parametersReceptionDossierStream">Paramètres nécessaires à la réception d'un dossier par le transfert poste serveur.</param>
        /// <returns>Token de téléchargement et statut du transfert poste serveur.</returns>
        public virtual RetourReceptionDossierStream ReceptionDossier(ParametresReceptionDossierStream parametersReceptionDossierStream)
        {
            // Same pattern as EnvoiDossier: BeforeCall once, attempts as long as OnExceptionCall
            // returns true, then AfterCall once in the finally.
            this.BeforeCall("ReceptionDossier");
            int attemptsCount = 0;
            SingleChannelCallParameter parameter0;
            RetourReceptionDossierStream result;
            try {
                for (
                ; (true); 
                ) {
                    try {
                        parameter0 = new SingleChannelCallParameter(parametersReceptionDossierStream, typeof(ParametresReceptionDossierStream), SingleChannelCallParameterModifier.None);
                        result = ((RetourReceptionDossierStream)(this.CallMethod(typeof(ITransfPSStreamingService), "ReceptionDossier", new SingleChannelCallParameter[] {
                                    parameter0})));
                        return result;
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, attemptsCount)) {
                            attemptsCount = (attemptsCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ReceptionDossier");
            }
        }
        
        /// <summary>
        /// Fonction du service ITransfPSStreamingService.EnvoiDmdTvxDossier(). Effectue la demande de recherche d'anomalies dans le dossier demandé par un transfert poste serveur d'initialisation.
        /// </summary>
        /// <param name="parametresEnvoiDmdTvxDossierStream">Paramètres nécessaires à l'envoi des anomalies trouvées dans le dossier par le transfert poste serveur.</param>
        /// <returns>Statut du transfert poste serveur.</returns>
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase EnvoiDmdTvxDossier(ParametresEnvoiDmdTvxDossier parametresEnvoiDmdTvxDossierStream)
        {
            // Same retry and bracketing pattern as the transfer calls above.
            this.BeforeCall("EnvoiDmdTvxDossier");
            int attemptsCount = 0;
            SingleChannelCallParameter parameter0;
            Lanlavik.ServiceModel.Streaming.ResponseBase result;
            try {
                for (
                ; (true); 
                ) {
                    try {
                        parameter0 = new SingleChannelCallParameter(parametresEnvoiDmdTvxDossierStream, typeof(ParametresEnvoiDmdTvxDossier), SingleChannelCallParameterModifier.None);
                        result = ((Lanlavik.ServiceModel.Streaming.ResponseBase)(this.CallMethod(typeof(ITransfPSStreamingService), "EnvoiDmdTvxDossier", new SingleChannelCallParameter[] {
                                    parameter0})));
                        return result;
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, attemptsCount)) {
                            attemptsCount = (attemptsCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("EnvoiDmdTvxDossier");
            }
        }
        
        /// <summary>
        /// Fonction du service ITransfPSStreamingService.IntegrerDmdTrvDossier(). Effectue l'intégration des travaux effectués sur le dossier demandé par un transfert poste serveur d'initialisation.
        /// </summary>
        /// <param name="parametresIntegrationDmdTvxDossierStream">Paramètres nécessaires à l'intégrationdes anomalies résolues dans le dossier par le transfert poste serveur.</param>
        /// <returns>Statut du transfert poste serveur.</returns>
        public virtual Lanlavik.ServiceModel.Streaming.ResponseBase IntegrerDmdTrvDossier(ParametresIntegrationDmdTvxDossier parametresIntegrationDmdTvxDossierStream)
        {
            // Same retry and bracketing pattern as the transfer calls above.
            this.BeforeCall("IntegrerDmdTrvDossier");
            int attemptsCount = 0;
            SingleChannelCallParameter parameter0;
            Lanlavik.ServiceModel.Streaming.ResponseBase result;
            try {
                for (
                ; (true); 
                ) {
                    try {
                        parameter0 = new SingleChannelCallParameter(parametresIntegrationDmdTvxDossierStream, typeof(ParametresIntegrationDmdTvxDossier), SingleChannelCallParameterModifier.None);
                        // The operation string is spelled IntegrerDmdTrvDossier, unlike the DmdTvx
                        // parameter type. It must match the contract method exactly as that method
                        // is spelled.
                        result = ((Lanlavik.ServiceModel.Streaming.ResponseBase)(this.CallMethod(typeof(ITransfPSStreamingService), "IntegrerDmdTrvDossier", new SingleChannelCallParameter[] {
                                    parameter0})));
                        return result;
                    }
                    catch (System.Exception e) {
                        if (this.OnExceptionCall(e, attemptsCount)) {
                            attemptsCount = (attemptsCount + 1);
                        }
                        else {
                            throw;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("IntegrerDmdTrvDossier");
            }
        }
    }
}

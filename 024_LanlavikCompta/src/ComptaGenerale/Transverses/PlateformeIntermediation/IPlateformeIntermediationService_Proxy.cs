/*
 * Forwards each method of IPlateformeIntermediationService to the remote channel through
 * SingleChannelProxyBase.CallMethod. Each call names its operation by a string and wraps each
 * argument in a SingleChannelCallParameter. Every method follows the same sequence: BeforeCall
 * once, then a loop of attempts, then AfterCall once in a finally block, so the two hooks bracket
 * all retries of one call rather than each attempt. After a failed attempt, OnExceptionCall
 * receives the exception and the number of retries already made, and decides whether to try again
 * or let the exception propagate. The class also implements ISecretServiceV1, so its public
 * methods serve any member of either interface with a matching signature.
 */
namespace Lanlavik.Compta.ComptaGenerale.Transverses.PlateformeIntermediation
{
    using System;
    using System.Web.Services;
    using System.ServiceModel;
    using System.ServiceModel.Description;
    using System.ServiceModel.Configuration;
    using Lanlavik.ServiceModel.Runtime;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik.ServiceModel.Framework;
    
    
    
    public partial class IPlateformeIntermediationService_Proxy : SingleChannelProxyBase, IPlateformeIntermediationService, Lanlavik.Compta.Plateforme.Accesseurs.Transverses.ISecretServiceV1
    {
        
        /// <summary>
        /// Holds no state of its own: the caller, service provider and client context go unchanged
        /// to SingleChannelProxyBase, which CallMethod and the call hooks rely on.
        /// </summary>
        public IPlateformeIntermediationService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        /// <summary>
        /// Sends accesPI as the single In argument of the remote EnregistrerClePI operation and
        /// returns the BusinessResult the channel hands back.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerClePI(Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.AccesExterne accesPI)
        {
            // BeforeCall sits outside the try, so if it throws, AfterCall is not run for this
            // call.
            this.BeforeCall("EnregistrerClePI");
            // Counts retries, not attempts: it is 0 at the first failure and 1 at the second, and
            // it is the value OnExceptionCall sees.
            int tryCount = 0;
            try {
                // The loop has no bound of its own; it ends only when CallMethod returns or
                // OnExceptionCall returns false.
                while (true) {
                    try {
                        // Built inside the loop, so each attempt gets a fresh wrapper around the
                        // same accesPI reference; the declared type is passed explicitly rather
                        // than read from the value.
                        Lanlavik.ServiceModel.SingleChannelCallParameter ARG_PARAM_accesPI = new Lanlavik.ServiceModel.SingleChannelCallParameter((object)(accesPI), typeof(Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.AccesExterne), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The operation name is a string literal, so renaming the interface method
                        // without changing it leaves the call pointing at the old name; the cast
                        // sits inside the try, so a result of the wrong type also goes through
                        // OnExceptionCall.
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IPlateformeIntermediationService), "EnregistrerClePI", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                            ARG_PARAM_accesPI})));
                    }
                    catch (System.Exception exception) {
                        // Example: a first failure calls OnExceptionCall(exception, 0); if that
                        // returns true, tryCount becomes 1 and the loop sends the call again, and
                        // a second failure passes 1.
                        if (this.OnExceptionCall(exception, tryCount)) {
                            tryCount = (tryCount + 1);
                            continue;
                        }
                        else {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace, and the finally block still runs AfterCall as it propagates.
                            throw ;
                        }
                    }
                }
            }
            finally {
                // Runs once per call, after a success or a rethrow, and never between retries.
                this.AfterCall("EnregistrerClePI");
            }
        }
        
        /// <summary>
        /// Same retry pattern as EnregistrerClePI; domaineId is boxed into the parameter with type
        /// int and passed In.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult DesactiverClePI(int domaineId)
        {
            this.BeforeCall("DesactiverClePI");
            int tryCount = 0;
            try {
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter     ARG_PARAM_domaineId = new Lanlavik.ServiceModel.SingleChannelCallParameter((object)(domaineId), typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IPlateformeIntermediationService), "DesactiverClePI", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                            ARG_PARAM_domaineId})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, tryCount)) {
                            tryCount = (tryCount + 1);
                            continue;
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("DesactiverClePI");
            }
        }
        
        /// <summary>
        /// Takes no argument, so CallMethod is called without a parameter array and the result is
        /// cast to BusinessResult&lt;AccesExterne&gt;.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.AccesExterne> ObtenirAccesExterneChiffre()
        {
            this.BeforeCall("ObtenirAccesExterneChiffre");
            int tryCount = 0;
            try {
                while (true) {
                    try {
                        return ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.AccesExterne>)(this.CallMethod(typeof(IPlateformeIntermediationService), "ObtenirAccesExterneChiffre")));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, tryCount)) {
                            tryCount = (tryCount + 1);
                            continue;
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirAccesExterneChiffre");
            }
        }
        
        /// <summary>
        /// Same shape as ObtenirAccesExterneChiffre, but it targets the separate
        /// ObtenirAccesExterneChiffrePourUnDomaine operation with domaineId as its only In
        /// argument.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.AccesExterne> ObtenirAccesExterneChiffrePourUnDomaine(int domaineId)
        {
            this.BeforeCall("ObtenirAccesExterneChiffrePourUnDomaine");
            int tryCount = 0;
            try {
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter     ARG_PARAM_domaineId = new Lanlavik.ServiceModel.SingleChannelCallParameter((object)(domaineId), typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        return ((Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.AccesExterne>)(this.CallMethod(typeof(IPlateformeIntermediationService), "ObtenirAccesExterneChiffrePourUnDomaine", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                            ARG_PARAM_domaineId})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, tryCount)) {
                            tryCount = (tryCount + 1);
                            continue;
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirAccesExterneChiffrePourUnDomaine");
            }
        }
        
        /// <summary>
        /// Returns the channel's result cast to BusinessResult&lt;byte[]&gt;; the bytes are passed
        /// back as received, with no processing here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<byte[]> ObtenirSecret(int domaineId)
        {
            this.BeforeCall("ObtenirSecret");
            int tryCount = 0;
            try {
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter     ARG_PARAM_domaineId = new Lanlavik.ServiceModel.SingleChannelCallParameter((object)(domaineId), typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        return ((Lanlavik.Data.BusinessResult<byte[]>)(this.CallMethod(typeof(IPlateformeIntermediationService), "ObtenirSecret", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                            ARG_PARAM_domaineId})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, tryCount)) {
                            tryCount = (tryCount + 1);
                            continue;
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("ObtenirSecret");
            }
        }
        
        /// <summary>
        /// Returns BusinessResult&lt;bool&gt; from the remote CleExiste operation for domaineId; as
        /// in the other methods, a failure the retry hook declines surfaces as an exception rather
        /// than as a result.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> CleExiste(int domaineId)
        {
            this.BeforeCall("CleExiste");
            int tryCount = 0;
            try {
                while (true) {
                    try {
                        Lanlavik.ServiceModel.SingleChannelCallParameter     ARG_PARAM_domaineId = new Lanlavik.ServiceModel.SingleChannelCallParameter((object)(domaineId), typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        return ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(IPlateformeIntermediationService), "CleExiste", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                            ARG_PARAM_domaineId})));
                    }
                    catch (System.Exception exception) {
                        if (this.OnExceptionCall(exception, tryCount)) {
                            tryCount = (tryCount + 1);
                            continue;
                        }
                        else {
                            throw ;
                        }
                    }
                }
            }
            finally {
                this.AfterCall("CleExiste");
            }
        }
    }
}

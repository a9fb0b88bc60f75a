/*
 * Exposes the closure-parameter operations of IClotureParamService by forwarding each one to the
 * inner interface held by ServiceProxyBase, with the same arguments in the same order. Every
 * method follows one pattern. BeforeCall is called with the operation name, then a loop tries the
 * inner call and asks OnExceptionCall whether to try again after a failure, and AfterCall runs in
 * a finally block. The inner result is returned exactly as received, and the class keeps no state
 * of its own.
 */
namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    using System;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik.ServiceModel;
    using Lanlavik.Data;
    using System.Collections.Generic;
    
    
    //ORIGINAL SERVICE INTERFACE TYPE = Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.IClotureParamService

    public class ClotureParamServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IClotureParamServiceDynamic_ForWCF>, IClotureParamService
    {

        /// <summary>
        /// All four settings go straight to the base constructor, so any setup of the endpoint,
        /// configuration file, client context and service provider happens there.
        /// </summary>
        public ClotureParamServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        public virtual BusinessResult<ClotureParam> ChargerClotureParam(System.Guid dossierId, System.Guid exerciceId)
        {
            // BeforeCall sits outside the try, so if it throws, the finally block is never entered
            // and AfterCall is not run for this call.
            this.BeforeCall("ChargerClotureParam");
            try
            {
                // nbTries counts the failed attempts of this one call and is handed to
                // OnExceptionCall; being a local, it starts at 0 on every call.
                int nbTries = 0;
                // The loop ends only by a return or a rethrow, so how many attempts are made is
                // decided entirely by OnExceptionCall.
                while (true)
                {
                    try
                    {
                        BusinessResult<ClotureParam> retour = this.InnerInterface.ChargerClotureParam(dossierId, exerciceId);
                        return retour;
                    }
                    catch (Exception exception)
                    {
                        // Trace: the first attempt fails and OnExceptionCall(e, 0) returns true,
                        // so nbTries becomes 1 and the call is repeated; if the second attempt
                        // also fails and OnExceptionCall(e, 1) returns false, the bare throw
                        // rethrows that second exception with its stack trace kept.
                        if (this.OnExceptionCall(exception, nbTries)) nbTries++;
                        else throw;
                    }
                }
            }
            finally
            {
                // Because it is in finally, AfterCall runs once per call, whether the call
                // returned or threw, however many attempts were made.
                this.AfterCall("ChargerClotureParam");
            }
        }
        public virtual BusinessResult<List<System.Guid>> ChargerListeExoIdClotureParam(System.Guid dossierId)
        {
            this.BeforeCall("ChargerListeExoIdClotureParam");
            try
            {
                int nbTries = 0;
                while (true)
                {
                    try
                    {
                        BusinessResult<List<System.Guid>> retour = this.InnerInterface.ChargerListeExoIdClotureParam(dossierId);
                        return retour;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, nbTries)) nbTries++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeExoIdClotureParam");
            }
        }
        public virtual BusinessResult EnregistrerClotureParam(ClotureParam paramCloture)
        {
            this.BeforeCall("EnregistrerClotureParam");
            try
            {
                int nbTries = 0;
                while (true)
                {
                    try
                    {
                        BusinessResult retour = this.InnerInterface.EnregistrerClotureParam(paramCloture);
                        return retour;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, nbTries)) nbTries++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerClotureParam");
            }
        }
        public virtual BusinessResult SupprimerClotureParam(int domaineId, System.Guid dossierId, System.Guid exerciceId)
        {
            this.BeforeCall("SupprimerClotureParam");
            try
            {
                int nbTries = 0;
                while (true)
                {
                    try
                    {
                        BusinessResult retour = this.InnerInterface.SupprimerClotureParam(domaineId, dossierId, exerciceId);
                        return retour;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, nbTries)) nbTries++;
                        else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerClotureParam");
            }
        }
    }
}

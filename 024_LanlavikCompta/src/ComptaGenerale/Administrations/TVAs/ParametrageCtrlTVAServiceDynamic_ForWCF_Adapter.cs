/*
 * Bridges ChargerListeCtrlTVA between IParametrageCtrlTVAService and its _ForWCF contract, in both
 * directions, passing the TypeDossier argument and the BusinessResult list through unchanged.
 * ParametrageCtrlTVAServiceDynamic_ForWCF_Adapter exposes IParametrageCtrlTVAService on a
 * ServiceProxyBase typed by the _ForWCF contract. ParametrageCtrlTVAService_Adapter exposes the
 * _ForWCF contract on a StandardServiceStubBase typed by IParametrageCtrlTVAService. Each forwards
 * to its base's InnerInterface inside the shared BeforeCall, retry and AfterCall envelope.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.TVAs
{
    using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
    using Lanlavik.Data;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    
    public class ParametrageCtrlTVAServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IParametrageCtrlTVAServiceDynamic_ForWCF>, IParametrageCtrlTVAService
    {
        /// <summary>
        /// All four arguments go straight to the base constructor; the adapter declares no fields
        /// of its own.
        /// </summary>
        public ParametrageCtrlTVAServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        public virtual BusinessResult<System.Collections.Generic.List<CtrlTVA>> ChargerListeCtrlTVA(Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeDossier typeDossier)
        {
            // Called once per ChargerListeCtrlTVA call, outside the retry loop.
            this.BeforeCall("ChargerListeCtrlTVA");
            int i = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeCtrlTVA(typeDossier);
                    }
                    catch (System.Exception ex)
                    {
                        // The loop has no bound of its own. It ends when a result is returned or
                        // when OnExceptionCall returns false, and i tells OnExceptionCall how many
                        // attempts have already failed (0 on the first).
                        if (this.OnExceptionCall(ex, i))
                        {
                            i = (i + 1);
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // The finally block makes AfterCall run once, whether the result returns or the
                // exception propagates.
                this.AfterCall("ChargerListeCtrlTVA");
            }
        }
    }
    
    public class ParametrageCtrlTVAService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IParametrageCtrlTVAService>, IParametrageCtrlTVAServiceDynamic_ForWCF
    {
        public virtual BusinessResult<System.Collections.Generic.List<CtrlTVA>> ChargerListeCtrlTVA(Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeDossier typeDossier)
        {
            // Same envelope in the reverse direction, with its own local counter starting at 0.
            this.BeforeCall("ChargerListeCtrlTVA");
            int i = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerListeCtrlTVA(typeDossier);
                    }
                    catch (System.Exception ex)
                    {
                        // True means call InnerInterface again with the same typeDossier; false
                        // rethrows with throw;, so the caller sees the original exception and
                        // stack trace.
                        if (this.OnExceptionCall(ex, i))
                        {
                            i = (i + 1);
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs after the loop exits by either path, pairing with the BeforeCall above.
                this.AfterCall("ChargerListeCtrlTVA");
            }
        }
    }
}

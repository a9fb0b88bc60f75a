/*
 * Wraps the two read operations of IMouvementFactureService, each following the same frame:
 * BeforeCall, a loop that repeats the call while OnExceptionCall allows it, and AfterCall in a
 * finally block. MouvementFactureServiceDynamic_ForWCF_Adapter exposes IMouvementFactureService
 * over an IMouvementFactureServiceDynamic_ForWCF inner interface, and
 * MouvementFactureService_Adapter does the reverse. IMouvementFactureService_Proxy instead packs
 * the arguments into typed parameters and dispatches by interface type and member name through
 * CallMethod. No class here reads or changes the results; each returns whatever its inner layer
 * produced.
 */
namespace Lanlavik.CFGIP.General.Production.MouvementFactures
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Data;
    
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    
    /// <summary>
    /// Forwards each IMouvementFactureService member to the same-named member of InnerInterface
    /// from ServiceProxyBase. The constructor passes the endpoint configuration name, configuration
    /// file, context and service provider to the base.
    /// </summary>
    public class MouvementFactureServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IMouvementFactureServiceDynamic_ForWCF>, IMouvementFactureService, IServiceBase
    {
        /// <summary>
        /// Constructeur pour MouvementFactureServiceDynamic_ForWCF_Adapter.
        /// </summary>
        public MouvementFactureServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        #region IMouvementFactureService Membres
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Production.MouvementFactures.MouvementFacture>> LireListeMouvementsAvance(System.Int32 numeroAvance)
        {
            this.BeforeCall("LireListeMouvementsAvance");
            try
            {
                // Starts at 0 for each logical call, so OnExceptionCall sees 0 on the first
                // failure. It sees 1 only if that first failure was retried and the second attempt
                // also failed.
                int retryCount = 0;
                while (true)
                {
                     try
                    {
                     
                         // A direct interface call, so the integer argument and the list result
                         // type are checked at compile time. No cast is needed here, unlike in the
                         // proxy further down.
                         return this.InnerInterface.LireListeMouvementsAvance(numeroAvance);
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                             retryCount = (retryCount + 1);
                             continue;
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
                this.AfterCall("LireListeMouvementsAvance");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Production.MouvementFactures.MouvementFacture>> LireListeMouvementsDuDocument(System.String numeroDocument, System.String codeSociete)
        {
            this.BeforeCall("LireListeMouvementsDuDocument");
            try
            {
                int retryCount = 0;
                while (true)
                {
                     try
                    {
                     
                         // The two strings are forwarded positionally, document number first, and
                         // both are declared as string. Swapping them compiles silently.
                         return this.InnerInterface.LireListeMouvementsDuDocument(numeroDocument, codeSociete);
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                             retryCount = (retryCount + 1);
                             continue;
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
                // Runs once per logical call after either the return or the rethrow, never once
                // per attempt.
                this.AfterCall("LireListeMouvementsDuDocument");
            }
        }
        #endregion
    }

    /// <summary>
    /// Implements the _ForWCF interface over an IMouvementFactureService held by
    /// StandardServiceStubBase. It declares no constructor of its own.
    /// </summary>
    public class MouvementFactureService_Adapter : StandardServiceStubBase<IMouvementFactureService>, IMouvementFactureServiceDynamic_ForWCF
    {
        #region IMouvementFactureServiceDynamic_ForWCF Membres
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Production.MouvementFactures.MouvementFacture>> LireListeMouvementsAvance(System.Int32 numeroAvance)
        {
            this.BeforeCall("LireListeMouvementsAvance");
            try
            {
                int retryCount = 0;
                while (true)
                {
                     try
                    {
                         //Appel du service Lanlavik
                         return this.InnerInterface.LireListeMouvementsAvance(numeroAvance);
                    }
                    catch (System.Exception exception)
                    {
                        // An exception from the inner service lands here. Returning true repeats
                        // the inner call with the same arguments; false rethrows it unchanged.
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                             retryCount = (retryCount + 1);
                             continue;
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
                this.AfterCall("LireListeMouvementsAvance");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Production.MouvementFactures.MouvementFacture>> LireListeMouvementsDuDocument(System.String numeroDocument, System.String codeSociete)
        {
            this.BeforeCall("LireListeMouvementsDuDocument");
            try
            {
                int retryCount = 0;
                while (true)
                {
                     try
                    {
                         //Appel du service Lanlavik
                         return this.InnerInterface.LireListeMouvementsDuDocument(numeroDocument, codeSociete);
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                             retryCount = (retryCount + 1);
                             continue;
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
                this.AfterCall("LireListeMouvementsDuDocument");
            }
        }
        #endregion
    }

    /// <summary>
    /// Dispatches both members by name through SingleChannelProxyBase. Its constructor keeps
    /// nothing locally and hands the caller, provider and context to the base.
    /// </summary>
    public class IMouvementFactureService_Proxy : SingleChannelProxyBase, IMouvementFactureService, IServiceBase
    {
        
        public IMouvementFactureService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        #region IMouvementFactureService Membres
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Production.MouvementFactures.MouvementFacture>> LireListeMouvementsAvance(System.Int32 numeroAvance)
        {
            this.BeforeCall("LireListeMouvementsAvance");
            try
            {
                int retryCount = 0;
                while (true)
                {
                     try
                    {
                         object[] inValues = new object[] { numeroAvance};
                         Lanlavik.ServiceModel.SingleChannelCallParameter[] parameters = new Lanlavik.ServiceModel.SingleChannelCallParameter[1];
                         // The int is boxed and declared as Int32. Any value, including zero or a
                         // negative number, is sent without a check at this layer.
                         parameters[0] = new Lanlavik.ServiceModel.SingleChannelCallParameter(inValues[0], typeof(System.Int32), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                         return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Production.MouvementFactures.MouvementFacture>>)(this.CallMethod(typeof(IMouvementFactureService), "LireListeMouvementsAvance", parameters)));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                             retryCount = (retryCount + 1);
                             continue;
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
                this.AfterCall("LireListeMouvementsAvance");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Production.MouvementFactures.MouvementFacture>> LireListeMouvementsDuDocument(System.String numeroDocument, System.String codeSociete)
        {
            this.BeforeCall("LireListeMouvementsDuDocument");
            try
            {
                int retryCount = 0;
                while (true)
                {
                     try
                    {
                         object[] inValues = new object[] { numeroDocument, codeSociete};
                         Lanlavik.ServiceModel.SingleChannelCallParameter[] parameters = new Lanlavik.ServiceModel.SingleChannelCallParameter[2];
                         // Both parameters are declared as string, so only the index decides which
                         // one is the document number and which is the company code.
                         parameters[0] = new Lanlavik.ServiceModel.SingleChannelCallParameter(inValues[0], typeof(System.String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                         parameters[1] = new Lanlavik.ServiceModel.SingleChannelCallParameter(inValues[1], typeof(System.String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                         // The member name string must match IMouvementFactureService exactly; a
                         // mismatch surfaces only at run time, through the catch and
                         // OnExceptionCall.
                         return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Production.MouvementFactures.MouvementFacture>>)(this.CallMethod(typeof(IMouvementFactureService), "LireListeMouvementsDuDocument", parameters)));
                    }
                    catch (System.Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                             retryCount = (retryCount + 1);
                             continue;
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
                // Closes the bracket opened by BeforeCall with the same name, whether the loop
                // ended in a result or a rethrow.
                this.AfterCall("LireListeMouvementsDuDocument");
            }
        }
        #endregion
    }
}

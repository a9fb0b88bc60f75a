/*
 * Gives callers two purge operations on suppression histories: one driven by a
 * FiltrePurgeHistoriqueSuppression, and one for a single dossier given by a Guid, a date and an
 * integer purge type. Both take a domaineId.
 * PurgeHistoriqueSuppressionServiceDynamic_ForWCF_Adapter builds its base from endpoint
 * configuration and forwards to InnerInterface. PurgeHistoriqueSuppressionService_Adapter exposes
 * the WCF-facing interface over an IPurgeHistoriqueSuppressionService.
 * IPurgeHistoriqueSuppressionService_Proxy packs the arguments for CallMethod. Every method shares
 * one pattern: BeforeCall, then a loop that repeats the call while OnExceptionCall returns true,
 * then AfterCall in a finally block.
 */
namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.PurgeHistorique
{
    using Lanlavik.Data;

    /// <summary>
    /// Implements IPurgeHistoriqueSuppressionService by forwarding each method to an inner
    /// IPurgeHistoriqueSuppressionServiceDynamic-style interface supplied by ServiceProxyBase.
    /// </summary>
    public class PurgeHistoriqueSuppressionServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IPurgeHistoriqueSuppressionServiceDynamic_ForWCF>, IPurgeHistoriqueSuppressionService, Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// The endpoint name, the config file, the context and the provider go to the base
        /// unchanged, without checks.
        /// </summary>
        public PurgeHistoriqueSuppressionServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        /// <summary>
        /// Returns only a non-generic BusinessResult. The filter object is passed by reference and
        /// is not inspected here.
        /// </summary>
        public virtual BusinessResult PurgerHistoriquesSuppression(int domaineId, FiltrePurgeHistoriqueSuppression filtrePurgeHistoriqueSuppression)
        {
            this.BeforeCall("PurgerHistoriquesSuppression");
            int i;
            Lanlavik.Data.BusinessResult __retValue;
            try
            {
                i = 0;
                // Try/Catch Guard
                while (true)
                {
                    try
                    {
                        // Each repeat after a failure sends the identical domaineId and filter
                        // again.
                        __retValue = this.InnerInterface.PurgerHistoriquesSuppression(domaineId, filtrePurgeHistoriqueSuppression);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        // i is the count of failures before this one: 0 on the first failure, 1 on
                        // the second.
                        if (this.OnExceptionCall(ex, i))
                        {
                            i += 1;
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
                this.AfterCall("PurgerHistoriquesSuppression");
            }
            return __retValue;
        }

        /// <summary>
        /// Four scalar-like arguments pass straight through. The DateTime is forwarded as given,
        /// and valeurTypePurge is a plain int whose range is not checked here.
        /// </summary>
        public virtual BusinessResult PurgerHistoriquesSuppressionDossier(int domaineId, System.Guid dossierId, System.DateTime datePurge, int valeurTypePurge)
        {
            this.BeforeCall("PurgerHistoriquesSuppressionDossier");
            int i;
            Lanlavik.Data.BusinessResult __retValue;
            try
            {
                i = 0;
                // Try/Catch Guard
                while (true)
                {
                    try
                    {
                        __retValue = this.InnerInterface.PurgerHistoriquesSuppressionDossier(domaineId, dossierId, datePurge, valeurTypePurge);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            i += 1;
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
                // Reached after success or rethrow, so each BeforeCall for this name is followed
                // by exactly one AfterCall unless BeforeCall itself throws.
                this.AfterCall("PurgerHistoriquesSuppressionDossier");
            }
            return __retValue;
        }
    }

    /// <summary>
    /// Reverse adapter: it exposes IPurgeHistoriqueSuppressionServiceDynamic_ForWCF over an
    /// IPurgeHistoriqueSuppressionService held by StandardServiceStubBase, with the same retry
    /// loop.
    /// </summary>
    public class PurgeHistoriqueSuppressionService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IPurgeHistoriqueSuppressionService>, IPurgeHistoriqueSuppressionServiceDynamic_ForWCF
    {
        public virtual BusinessResult PurgerHistoriquesSuppression(int domaineId, FiltrePurgeHistoriqueSuppression filtrePurgeHistoriqueSuppression)
        {
            this.BeforeCall("PurgerHistoriquesSuppression");
            int i;
            Lanlavik.Data.BusinessResult __retValue;
            try
            {
                i = 0;
                // Try/Catch Guard
                while (true)
                {
                    try
                    {
                        // Arguments reach InnerInterface in the same order as they were received.
                        __retValue = this.InnerInterface.PurgerHistoriquesSuppression(domaineId, filtrePurgeHistoriqueSuppression);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            i += 1;
                        }
                        else
                        {
                            // Rethrows after OnExceptionCall declines; the finally block still
                            // calls AfterCall.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("PurgerHistoriquesSuppression");
            }
            return __retValue;
        }

        /// <summary>
        /// Same four arguments as on the client side, forwarded without conversion.
        /// </summary>
        public virtual BusinessResult PurgerHistoriquesSuppressionDossier(int domaineId, System.Guid dossierId, System.DateTime datePurge, int valeurTypePurge)
        {
            this.BeforeCall("PurgerHistoriquesSuppressionDossier");
            int i;
            Lanlavik.Data.BusinessResult __retValue;
            try
            {
                i = 0;
                // Try/Catch Guard
                while (true)
                {
                    try
                    {
                        __retValue = this.InnerInterface.PurgerHistoriquesSuppressionDossier(domaineId, dossierId, datePurge, valeurTypePurge);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            i += 1;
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
                this.AfterCall("PurgerHistoriquesSuppressionDossier");
            }
            return __retValue;
        }
    }

    /// <summary>
    /// Single-channel client: each method wraps its arguments with their declared types and sends
    /// them by method name through CallMethod.
    /// </summary>
    public class IPurgeHistoriqueSuppressionService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.Utilitaires.PurgeHistorique.IPurgeHistoriqueSuppressionService, Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// Hands the caller, the provider and the context to SingleChannelProxyBase unchanged.
        /// </summary>
        public IPurgeHistoriqueSuppressionService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }

        public virtual BusinessResult PurgerHistoriquesSuppression(int domaineId, FiltrePurgeHistoriqueSuppression filtrePurgeHistoriqueSuppression)
        {
            this.BeforeCall("PurgerHistoriquesSuppression");
            int i;
            Lanlavik.ServiceModel.SingleChannelCallParameter __domaineId_parameter;
            Lanlavik.ServiceModel.SingleChannelCallParameter __filtrePurgeHistoriqueSuppression_parameter;
            Lanlavik.Data.BusinessResult __retValue;
            try
            {
                i = 0;
                // Try/Catch Guard
                while (true)
                {
                    try
                    {
                        __domaineId_parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // typeof gives the declared filter type, so a null filter is still sent
                        // with FiltrePurgeHistoriqueSuppression as its type.
                        __filtrePurgeHistoriqueSuppression_parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(filtrePurgeHistoriqueSuppression, typeof(FiltrePurgeHistoriqueSuppression), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The interface type, the name string and the array order (domaineId, then
                        // the filter) are all that identify the target, so they must stay in step
                        // with the interface signature.
                        __retValue = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IPurgeHistoriqueSuppressionService), "PurgerHistoriquesSuppression", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { __domaineId_parameter, __filtrePurgeHistoriqueSuppression_parameter })));
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, i))
                        {
                            i += 1;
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
                this.AfterCall("PurgerHistoriquesSuppression");
            }
            return __retValue;
        }

        public virtual BusinessResult PurgerHistoriquesSuppressionDossier(int domaineId, System.Guid dossierId, System.DateTime datePurge, int valeurTypePurge)
        {
            this.BeforeCall("PurgerHistoriquesSuppressionDossier");
            int i;
            Lanlavik.ServiceModel.SingleChannelCallParameter __domaineId_parameter;
            Lanlavik.ServiceModel.SingleChannelCallParameter __dossierId_parameter;
            Lanlavik.ServiceModel.SingleChannelCallParameter __datePurge_parameter;
            Lanlavik.ServiceModel.SingleChannelCallParameter __valeurTypePurge_parameter;
            Lanlavik.Data.BusinessResult __retValue;
            try
            {
                i = 0;
                // Try/Catch Guard
                while (true)
                {
                    try
                    {
                        // The four wrappers follow the signature order: domaineId, dossierId,
                        // datePurge, valeurTypePurge.
                        __domaineId_parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        __dossierId_parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        __datePurge_parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(datePurge, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        __valeurTypePurge_parameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(valeurTypePurge, typeof(int), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Swapping the two int wrappers, domaineId and valeurTypePurge, would
                        // still match by type, so only the array order keeps them apart.
                        __retValue = ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IPurgeHistoriqueSuppressionService), "PurgerHistoriquesSuppressionDossier", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { __domaineId_parameter, __dossierId_parameter, __datePurge_parameter, __valeurTypePurge_parameter })));
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        // A true answer rebuilds all four wrappers and sends them again; false
                        // rethrows to the caller.
                        if (this.OnExceptionCall(ex, i))
                        {
                            i += 1;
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
                // Runs once per call, after the last attempt, whether that attempt succeeded or
                // threw.
                this.AfterCall("PurgerHistoriquesSuppressionDossier");
            }
            return __retValue;
        }
    }
}

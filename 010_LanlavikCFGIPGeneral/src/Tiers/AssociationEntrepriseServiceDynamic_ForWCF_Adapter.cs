/*
 * Exposes IAssociationEntrepriseService by forwarding its four operations, which take Guid ids or
 * an AssociationEntrepriseTiers, to the base's InnerInterface, with the base typed by
 * IAssociationEntrepriseServiceDynamic_ForWCF. Every operation runs BeforeCall with its name, then
 * loops over the forwarded call until it returns or OnExceptionCall declines a failure, then runs
 * AfterCall in finally. Arguments and results pass through unchanged.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using Lanlavik.CFGIP.General.Tiers.Partenaires;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;

    /// <summary>
    /// The strings given to BeforeCall and AfterCall repeat each method name and are not checked
    /// when compiling.
    /// </summary>
    public class AssociationEntrepriseServiceDynamic_ForWCF_Adapter : 
        ServiceProxyBase<IAssociationEntrepriseServiceDynamic_ForWCF>,
        IAssociationEntrepriseService,
        IServiceBase
    {
        /// <summary>
        /// The arguments go to the base constructor unchanged.
        /// </summary>
        public AssociationEntrepriseServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        public virtual BusinessResult<AssociationEntrepriseTiers> LireAssociationEnterprise(Guid tiersId, Guid entrepriseId)
        {
            // Before the try, so a failure here skips AfterCall.
            this.BeforeCall(("LireAssociationEnterprise"));
            // Attempt index: 0 on the first failure, 1 on the second, and so on.
            int num = 0;
            try
            {
                // Ends only by return or rethrow; OnExceptionCall alone decides how many retries
                // happen.
                for (; (true == true); num = (num + 1))
                {
                    try
                    {
                        // The two ids keep their order, tiersId then entrepriseId; since both are
                        // Guid, swapping them would still compile.
                        return this.InnerInterface.LireAssociationEnterprise(tiersId, entrepriseId);
                    }
                    catch (Exception exception)
                    {
                        // Trace: attempt 0 fails and OnExceptionCall(e, 0) returns true, so num
                        // becomes 1 and the call is repeated. Attempt 1 fails and
                        // OnExceptionCall(e, 1) returns false, so the exception is rethrown and
                        // AfterCall still runs.
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall(("LireAssociationEnterprise"));
            }
        }
        
        public virtual BusinessResult EnregistreAssociationEnterprise(AssociationEntrepriseTiers associe)
        {
            this.BeforeCall(("EnregistreAssociationEnterprise"));
            int num = 0;
            try
            {
                for (; (true == true); num = (num + 1))
                {
                    try
                    {
                        // The same associe instance is forwarded on every attempt.
                        return this.InnerInterface.EnregistreAssociationEnterprise(associe);
                    }
                    catch (Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall(("EnregistreAssociationEnterprise"));
            }
        }
        
        public virtual BusinessResult SupprimerAssociationEnterprise(AssociationEntrepriseTiers associeTiers)
        {
            this.BeforeCall(("SupprimerAssociationEnterprise"));
            int num = 0;
            try
            {
                for (; (true == true); num = (num + 1))
                {
                    try
                    {
                        // A retry forwards the same associeTiers again.
                        return this.InnerInterface.SupprimerAssociationEnterprise(associeTiers);
                    }
                    catch (Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall(("SupprimerAssociationEnterprise"));
            }
        }
        
        public virtual BusinessResult<List<AssociationEntrepriseTiersTypeConvention>> LireListeTypeConvention(AssociationEntrepriseTiers associationEntrepriseTiers)
        {
            this.BeforeCall(("LireListeTypeConvention"));
            int num = 0;
            try
            {
                for (; (true == true); num = (num + 1))
                {
                    try
                    {
                        // The returned list is passed back as received; nothing here copies or
                        // filters it.
                        return this.InnerInterface.LireListeTypeConvention(associationEntrepriseTiers);
                    }
                    catch (Exception exception)
                    {
                        if (!this.OnExceptionCall(exception, num))
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once per call, after the return or the rethrow.
                this.AfterCall(("LireListeTypeConvention"));
            }
        }
    }
}

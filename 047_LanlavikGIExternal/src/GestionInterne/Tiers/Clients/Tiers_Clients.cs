/*
 * Forwards one operation, LireParametrageClient, through two adapter classes that point in
 * opposite directions. The first implements IOutilsCollaboratifsClientServiceV1 on top of a
 * ServiceProxyBase over the _ForWCF interface. The second implements the _ForWCF interface on top
 * of a StandardServiceStubBase over IOutilsCollaboratifsClientServiceV1. Both pass the call
 * unchanged to InnerInterface, wrap it in BeforeCall and AfterCall, and let OnExceptionCall decide
 * whether a failure is retried.
 */
using System;
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Tiers.Clients;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients
{
    #region class OutilsCollaboratifsClientServiceV1Dynamic_ForWCF_Adapter

    /// <summary>
    /// Its constructor only hands the endpoint configuration name, the configuration file, the
    /// client context and the service provider to ServiceProxyBase, which supplies InnerInterface.
    /// </summary>
    public class OutilsCollaboratifsClientServiceV1Dynamic_ForWCF_Adapter : ServiceProxyBase<IOutilsCollaboratifsClientServiceV1Dynamic_ForWCF>, IOutilsCollaboratifsClientServiceV1
    {
        #region CTor

        public OutilsCollaboratifsClientServiceV1Dynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        #endregion CTor

        #region CW Members

        public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.Clients.OutilsCollaboratifsClientV1> LireParametrageClient(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid idClient)
        {
            base.BeforeCall("LireParametrageClient");
            try
            {
                int retryCount = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.LireParametrageClient(context, idClient);
                    }
                    catch (Exception e)
                    {
                        // retryCount is 0 for the first failure and rises by one per retry, so
                        // OnExceptionCall sees how many attempts have already failed; only a false
                        // return ends the loop without a result.
                        if (this.OnExceptionCall(e, retryCount))
                        {
                            retryCount++;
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
                // Runs once per call, not once per attempt, whether the call returned or the final
                // exception propagated.
                base.AfterCall("LireParametrageClient");
            }
        }

        #endregion CW Members
    }

    #endregion class OutilsCollaboratifsClientServiceV1Dynamic_ForWCF_Adapter

    #region class OutilsCollaboratifsClientServiceV1_Adapter

    /// <summary>
    /// Has no constructor of its own, so it is built through a parameterless
    /// StandardServiceStubBase constructor.
    /// </summary>
    public class OutilsCollaboratifsClientServiceV1_Adapter : StandardServiceStubBase<IOutilsCollaboratifsClientServiceV1>, IOutilsCollaboratifsClientServiceV1Dynamic_ForWCF
    {
        public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.Clients.OutilsCollaboratifsClientV1> LireParametrageClient(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid idClient)
        {
			base.BeforeCall("LireParametrageClient");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.LireParametrageClient(context, idClient);
					}
					catch (Exception e)
					{
						if (this.OnExceptionCall(e, retryCount))
						{
							retryCount++;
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
				base.AfterCall("LireParametrageClient");
			}
        }
    }

    #endregion
}

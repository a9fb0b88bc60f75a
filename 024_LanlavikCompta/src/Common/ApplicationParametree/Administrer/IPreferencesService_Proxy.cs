/*
 * Client-side implementation of IPreferencesService that sends each of its two operations through
 * CallMethod on the SingleChannelProxyBase. Each request passes the contract type, the operation
 * name as a string and the arguments wrapped as SingleChannelCallParameter objects in signature
 * order. Both methods share one pattern: BeforeCall once, then a loop of attempts that
 * OnExceptionCall may extend, then AfterCall in a finally block, so the before and after hooks
 * pair up whether the call returns or throws.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using System;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;

    [Component("5c85f100-72c4-11dd-8374-1a4a56d89593")]
    public class IPreferencesService_Proxy : SingleChannelProxyBase, IPreferencesService, Lanlavik.Compta.Common.ApplicationParametree.Commun.IFiltreService<FiltreDonneeDefinition>, IServiceBase
    {
        public IPreferencesService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
          : base(caller, serviceProvider, clientContext)
        {
        }

        public virtual BusinessResult<FiltreDonneeDefinition> ObtenirDernierFiltre(string ecranId, string utilisateurId)
        {
            this.BeforeCall("ObtenirDernierFiltre");
            try
            {
                // Number of attempts that have already failed, handed to OnExceptionCall so it can
                // judge the retry; it is 0 for the first failure and is only raised when a retry
                // is granted.
                int calls = 0;

                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(ecranId, typeof(string), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p1 = new SingleChannelCallParameter(utilisateurId, typeof(string), SingleChannelCallParameterModifier.None);
                        // The cast happens inside the try, so if CallMethod returns something
                        // other than BusinessResult<FiltreDonneeDefinition>, the resulting cast
                        // exception also goes to OnExceptionCall.
                        return ((BusinessResult<FiltreDonneeDefinition>)(this.CallMethod(typeof(IPreferencesService), "ObtenirDernierFiltre", new SingleChannelCallParameter[] { p0, p1 })));
                    }
                    catch (System.Exception ex)
                    {
                        // Example: the first two attempts fail and OnExceptionCall returns true
                        // for 0 and then for 1; the third attempt's result is returned, and
                        // AfterCall still runs exactly once.
                        if (this.OnExceptionCall(ex, calls))
                        {
                            calls++;
                            continue;
                        }

                        // A refusal ends the loop; the bare throw keeps the original exception and
                        // its stack trace.
                        throw;
                    }
                }
            }
            finally
            {
                // Runs after a return or a rethrow alike, but not if BeforeCall itself throws,
                // since that call sits outside the try.
                this.AfterCall("ObtenirDernierFiltre");
            }
        }

        public virtual BusinessResult EnregistrerFiltre(string ecranId, string utilisateurId, FiltreDonneeDefinition filtre)
        {
            this.BeforeCall("EnregistrerFiltre");
            try
            {
                int calls = 0;

                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter p0 = new SingleChannelCallParameter(ecranId, typeof(string), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter p1 = new SingleChannelCallParameter(utilisateurId, typeof(string), SingleChannelCallParameterModifier.None);
                        // filtre is described by its declared type FiltreDonneeDefinition, not by
                        // the runtime type of the value passed.
                        SingleChannelCallParameter p2 = new SingleChannelCallParameter(filtre, typeof(FiltreDonneeDefinition), SingleChannelCallParameterModifier.None);
                        // Returns the non-generic BusinessResult; the three wrapped values go in
                        // the same order as the method's parameters.
                        return ((BusinessResult)(this.CallMethod(typeof(IPreferencesService), "EnregistrerFiltre", new SingleChannelCallParameter[] { p0, p1, p2 })));
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, calls))
                        {
                            calls++;
                            continue;
                        }

                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerFiltre");
            }
        }
    }
}

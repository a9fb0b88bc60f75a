/*
 * Exposes IPlateformeIntermediationTransPSService as a WCF service, whose single operation
 * forwards to base.InnerInterface inside the same BeforeCall, retry and AfterCall frame as the
 * proxies. InstanceContextMode.PerSession gives each client session its own instance.
 * ConcurrencyMode.Multiple lets calls on that instance run at the same time, so state reached
 * through it must tolerate concurrent access. IncludeExceptionDetailInFaults returns exception
 * details to clients in faults.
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
    
    
    
    [ServiceBehavior(Name="IPlateformeIntermediationTransPSService_Adapter", InstanceContextMode=InstanceContextMode.PerSession, ConcurrencyMode=ConcurrencyMode.Multiple, IncludeExceptionDetailInFaults=true, Namespace="Lanlavik.Compta.ComptaGenerale.Transverses.PlateformeIntermediation")]
    [ServiceContract()]
    public partial class PlateformeIntermediationTransPSService_Adapter : StandardServiceStubBase<IPlateformeIntermediationTransPSService>, IPlateformeIntermediationTransPSServiceDynamic_ForWCF
    {
        
        [OperationContract()]
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.AccesExterne> ObtenirAccesExterneChiffre()
        {
            this.BeforeCall("ObtenirAccesExterneChiffre");
            int tryCount = 0;
            try {
                while (true) {
                    try {
                        // Forwards with no argument and returns the inner result unchanged; an
                        // exception from InnerInterface goes to OnExceptionCall, which may repeat
                        // the call.
                        return base.InnerInterface.ObtenirAccesExterneChiffre();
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
    }
}

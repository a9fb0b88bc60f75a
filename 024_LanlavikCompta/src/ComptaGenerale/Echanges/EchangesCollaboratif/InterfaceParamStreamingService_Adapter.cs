/*
 * Exposes the parametrable-interface streaming service through its WCF contract by forwarding to
 * the service interface held by StandardServiceStubBase. BeforeCall and AfterCall bracket the
 * call. Failures are retried while OnExceptionCall returns true for the exception and the count of
 * earlier failures.
 */
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Framework;
using Lanlavik.Compta.External.Collaboratif;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    public class InterfaceParamStreamingService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IInterfaceParamStreamingService>, IInterfaceParamStreamingServiceDynamic_ForWCF
    {
		#region IInterfaceParamStreamingService Membres

        public virtual Lanlavik.Compta.External.Collaboratif.IntegrationModifCollaboratifResponse ReceptionnerListeInterfaceParametrableSurCollaboratif(Lanlavik.Compta.External.Collaboratif.ModifCollaboratifStreamParameters modifparametre)
        {
			BeforeCall("ReceptionnerListeInterfaceParametrableSurCollaboratif");
			int nbTentatives = 0;
// The finally block covers the whole loop, so AfterCall runs once, even when the last failure is
// rethrown.
try {
			while(true){
				try{
					return base.InnerInterface.ReceptionnerListeInterfaceParametrableSurCollaboratif(modifparametre); 
				}
				catch(Exception ex){
					if(OnExceptionCall(ex, nbTentatives)){
						nbTentatives++;
					}
					else{
					    throw ;
					}
				}
			}
} finally {AfterCall("ReceptionnerListeInterfaceParametrableSurCollaboratif");}
        }

		#endregion
    }
}

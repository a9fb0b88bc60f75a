/*
 * Implements the parametrable-interface streaming service on top of its WCF contract. The one
 * method delegates to the InnerInterface supplied by ServiceProxyBase. It runs BeforeCall once,
 * retries the inner call while OnExceptionCall returns true, and runs AfterCall in a finally
 * block.
 */
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Framework;
using Lanlavik.Compta.External.Collaboratif;
using Lanlavik.ServiceModel.Runtime;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    public class InterfaceParamStreamingServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IInterfaceParamStreamingServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.IInterfaceParamStreamingService
    {
		#region Constructeur

		/// <summary>
		/// The endpoint configuration name, WCF configuration file, client context and service
		/// provider are all passed unchanged to ServiceProxyBase. This class adds no state.
		/// </summary>
		public InterfaceParamStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider){}

		#endregion

		#region IInterfaceParamStreamingService Membres

        public virtual Lanlavik.Compta.External.Collaboratif.IntegrationModifCollaboratifResponse ReceptionnerListeInterfaceParametrableSurCollaboratif(Lanlavik.Compta.External.Collaboratif.ModifCollaboratifStreamParameters modifparametre)
        {
			BeforeCall("ReceptionnerListeInterfaceParametrableSurCollaboratif");
			int nbTentatives = 0;
try {
			while(true){
				try{
					// The argument goes unchanged to the inner WCF contract on each attempt, so a
					// retry repeats the same request.
					return InnerInterface.ReceptionnerListeInterfaceParametrableSurCollaboratif(modifparametre); 
				}
				catch(Exception ex){
					// nbTentatives is 0 on the first failure and rises by one for each failure
					// that OnExceptionCall accepts.
					if(OnExceptionCall(ex, nbTentatives)){
						nbTentatives++;
					}
					else{
					    throw ;
					}
				}
			}
} finally { AfterCall("ReceptionnerListeInterfaceParametrableSurCollaboratif");}
        }

		#endregion

    }
}

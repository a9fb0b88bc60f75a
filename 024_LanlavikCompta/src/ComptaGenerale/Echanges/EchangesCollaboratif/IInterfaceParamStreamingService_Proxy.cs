/*
 * Implements the streaming service for parametrable interface lists through a single-channel
 * caller. The one method wraps its parameter object with its declared type and hands it to
 * CallMethod under the interface type and the method name. It casts the answer to
 * IntegrationModifCollaboratifResponse and repeats the call while OnExceptionCall accepts the
 * failure. BeforeCall and AfterCall surround the whole sequence once.
 */
using System;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.External.Collaboratif;
using Lanlavik.Data;
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif {
	public class IInterfaceParamStreamingService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IInterfaceParamStreamingService {
        
		#region Constructeurs

		public IInterfaceParamStreamingService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext){}
        #endregion
		#region Membres de IInterfaceParamStreamingService

            public virtual Lanlavik.Compta.External.Collaboratif.IntegrationModifCollaboratifResponse ReceptionnerListeInterfaceParametrableSurCollaboratif(Lanlavik.Compta.External.Collaboratif.ModifCollaboratifStreamParameters modifparametre)
            {
            base.BeforeCall("ReceptionnerListeInterfaceParametrableSurCollaboratif");
            int nbTentatives = 0;
            try {
            while(true)
            {
                try{
                    // modifparametre is wrapped as it is, with modifier None. This code does not
                    // check it for null.
                    SingleChannelCallParameter modifparametreParam = new SingleChannelCallParameter(modifparametre, typeof(Lanlavik.Compta.External.Collaboratif.ModifCollaboratifStreamParameters), SingleChannelCallParameterModifier.None);
                	return (Lanlavik.Compta.External.Collaboratif.IntegrationModifCollaboratifResponse)base.CallMethod(typeof(IInterfaceParamStreamingService),"ReceptionnerListeInterfaceParametrableSurCollaboratif", modifparametreParam);                }
                catch(Exception ex){
                    // After failures reported as 0 and 1, the third attempt rebuilds the parameter
                    // and calls again. When OnExceptionCall returns false, the exception leaves
                    // the method and AfterCall still runs in the finally.
                    if(OnExceptionCall(ex, nbTentatives)){
                        nbTentatives++;
                    }
                    else{
                        throw ;
                    }
                }
            }
            }
            finally {base.AfterCall("ReceptionnerListeInterfaceParametrableSurCollaboratif");}
		}

		#endregion
	}
}

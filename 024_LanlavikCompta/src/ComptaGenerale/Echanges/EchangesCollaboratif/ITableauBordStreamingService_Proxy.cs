/*
 * Implements the dashboard-list streaming service through a single-channel caller. The one method
 * wraps its ModifCollaboratifStreamParameters argument with its declared type and passes it to
 * CallMethod with the interface type and method name. It then casts the returned object to
 * IntegrationModifCollaboratifResponse. BeforeCall and AfterCall run once around a loop that
 * repeats the call while OnExceptionCall accepts the failure.
 */
using System;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.External.Collaboratif;
using Lanlavik.Data;
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif {
	public class ITableauBordStreamingService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, ITableauBordStreamingService {
        
		#region Constructeurs

		public ITableauBordStreamingService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext){}
        #endregion
		#region Membres de ITableauBordStreamingService

            public virtual Lanlavik.Compta.External.Collaboratif.IntegrationModifCollaboratifResponse ReceptionnerListeTdbSurCollaboratif(Lanlavik.Compta.External.Collaboratif.ModifCollaboratifStreamParameters modifparametre)
            {
            base.BeforeCall("ReceptionnerListeTdbSurCollaboratif");
            int nbTentatives = 0;
            try {
            while(true)
            {
                try{
                    // The wrapper is created inside the try, so it is rebuilt for every attempt.
                    SingleChannelCallParameter modifparametreParam = new SingleChannelCallParameter(modifparametre, typeof(Lanlavik.Compta.External.Collaboratif.ModifCollaboratifStreamParameters), SingleChannelCallParameterModifier.None);
                	// A result of the wrong type makes the cast throw inside the try, so that
                	// failure also goes through OnExceptionCall.
                	return (Lanlavik.Compta.External.Collaboratif.IntegrationModifCollaboratifResponse)base.CallMethod(typeof(ITableauBordStreamingService),"ReceptionnerListeTdbSurCollaboratif", modifparametreParam);                }
                catch(Exception ex){
                    if(OnExceptionCall(ex, nbTentatives)){
                        // Failures are counted from 0. The loop has no bound of its own and ends
                        // only by returning or by rethrowing.
                        nbTentatives++;
                    }
                    else{
                        throw ;
                    }
                }
            }
            }
            finally {base.AfterCall("ReceptionnerListeTdbSurCollaboratif");}
		}

		#endregion
	}
}

/*
 * Exposes the dashboard-list streaming service through its WCF contract by forwarding to the
 * service interface held by StandardServiceStubBase. The call is bracketed by BeforeCall and
 * AfterCall and retried while OnExceptionCall returns true.
 */
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Framework;
using Lanlavik.Compta.External.Collaboratif;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    public class TableauBordStreamingService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<ITableauBordStreamingService>, ITableauBordStreamingServiceDynamic_ForWCF
    {
		#region ITableauBordStreamingService Membres

        public virtual Lanlavik.Compta.External.Collaboratif.IntegrationModifCollaboratifResponse ReceptionnerListeTdbSurCollaboratif(Lanlavik.Compta.External.Collaboratif.ModifCollaboratifStreamParameters modifparametre)
        {
			BeforeCall("ReceptionnerListeTdbSurCollaboratif");
			int nbTentatives = 0;
try {
			// The loop exits only by returning the inner result or by rethrowing. AfterCall runs
			// once in either case.
			while(true){
				try{
					return base.InnerInterface.ReceptionnerListeTdbSurCollaboratif(modifparametre); 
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
} finally {AfterCall("ReceptionnerListeTdbSurCollaboratif");}
        }

		#endregion
    }
}

/*
 * Implements the dashboard-list streaming service on top of its WCF contract. The single method
 * forwards its parameter object to the InnerInterface from ServiceProxyBase. It surrounds the
 * retry loop with BeforeCall and AfterCall and lets OnExceptionCall decide after each failure
 * whether to call again.
 */
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Framework;
using Lanlavik.Compta.External.Collaboratif;
using Lanlavik.ServiceModel.Runtime;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    public class TableauBordStreamingServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<ITableauBordStreamingServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.ITableauBordStreamingService
    {
		#region Constructeur

		/// <summary>
		/// All four constructor arguments go unchanged to ServiceProxyBase, which provides
		/// InnerInterface.
		/// </summary>
		public TableauBordStreamingServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider){}

		#endregion

		#region ITableauBordStreamingService Membres

        public virtual Lanlavik.Compta.External.Collaboratif.IntegrationModifCollaboratifResponse ReceptionnerListeTdbSurCollaboratif(Lanlavik.Compta.External.Collaboratif.ModifCollaboratifStreamParameters modifparametre)
        {
			BeforeCall("ReceptionnerListeTdbSurCollaboratif");
			int nbTentatives = 0;
try {
			while(true){
				try{
					// modifparametre is forwarded unchanged on each attempt.
					return InnerInterface.ReceptionnerListeTdbSurCollaboratif(modifparametre); 
				}
				catch(Exception ex){
					// The count is 0 on the first failure. A false result ends the loop by
					// rethrowing the exception.
					if(OnExceptionCall(ex, nbTentatives)){
						nbTentatives++;
					}
					else{
					    throw ;
					}
				}
			}
} finally { AfterCall("ReceptionnerListeTdbSurCollaboratif");}
        }

		#endregion

    }
}

/*
 * Implements the security synchronisation service on top of its WCF contract. Both operations
 * delegate to the InnerInterface from ServiceProxyBase: receiving secondary licences, and
 * synchronising an SSO key for a process Guid and a user. Each one runs BeforeCall, then a retry
 * loop governed by OnExceptionCall, then AfterCall in a finally block.
 */
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Framework;
using Lanlavik.ServiceModel.Runtime;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    public class SecuriteSynchroServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<ISecuriteSynchroServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.ISecuriteSynchroService
    {
		#region Constructeur

		/// <summary>
		/// All four constructor arguments go unchanged to ServiceProxyBase. The endpoint name and
		/// the configuration file path are not checked here.
		/// </summary>
		public SecuriteSynchroServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider){}

		#endregion

		#region ISecuriteSynchroService Membres

        public virtual Lanlavik.Data.BusinessResult ReceptionnerLicencesSecondairesSurCollaboratif(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.ParamEchangeLicences paramEchangeLicences)
        {
			BeforeCall("ReceptionnerLicencesSecondairesSurCollaboratif");
			int nbTentatives = 0;
try {
			while(true){
				try{
					// The parameter object is forwarded as it is on every attempt; nothing is
					// copied or checked in this method.
					return InnerInterface.ReceptionnerLicencesSecondairesSurCollaboratif(paramEchangeLicences); 
				}
				catch(Exception ex){
					// When OnExceptionCall returns false, throw; rethrows the original exception
					// with its stack trace.
					if(OnExceptionCall(ex, nbTentatives)){
						nbTentatives++;
					}
					else{
					    throw ;
					}
				}
			}
} finally { AfterCall("ReceptionnerLicencesSecondairesSurCollaboratif");}
        }

        public virtual Lanlavik.Data.BusinessResult SynchroniserCleSSODepuisComptaSurCollaboratif(System.Guid traitementId, string utilisateur)
        {
			BeforeCall("SynchroniserCleSSODepuisComptaSurCollaboratif");
			int nbTentatives = 0;
try {
			while(true){
				try{
					// traitementId and utilisateur are forwarded in the interface's order, and a
					// null utilisateur is passed on unchanged.
					return InnerInterface.SynchroniserCleSSODepuisComptaSurCollaboratif(traitementId, utilisateur); 
				}
				catch(Exception ex){
					// For example, after two failures accepted with counts 0 and 1, a third
					// failure is reported with 2.
					if(OnExceptionCall(ex, nbTentatives)){
						nbTentatives++;
					}
					else{
					    throw ;
					}
				}
			}
} finally { AfterCall("SynchroniserCleSSODepuisComptaSurCollaboratif");}
        }

		#endregion

    }
}

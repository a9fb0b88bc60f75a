/*
 * Exposes the security synchronisation service through its WCF contract by forwarding both
 * operations to the service interface held by StandardServiceStubBase. Each method calls
 * BeforeCall once, loops on the inner call while OnExceptionCall accepts the failure, and calls
 * AfterCall in a finally block.
 */
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Framework;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    public class SecuriteSynchroService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<ISecuriteSynchroService>, ISecuriteSynchroServiceDynamic_ForWCF
    {
		#region ISecuriteSynchroService Membres

        public virtual Lanlavik.Data.BusinessResult ReceptionnerLicencesSecondairesSurCollaboratif(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.ParamEchangeLicences paramEchangeLicences)
        {
			BeforeCall("ReceptionnerLicencesSecondairesSurCollaboratif");
			int nbTentatives = 0;
// The try/finally encloses the whole loop but not BeforeCall. AfterCall therefore runs once per
// call, after the last attempt, and only if BeforeCall did not throw.
try {
			while(true){
				try{
					return base.InnerInterface.ReceptionnerLicencesSecondairesSurCollaboratif(paramEchangeLicences); 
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
} finally {AfterCall("ReceptionnerLicencesSecondairesSurCollaboratif");}
        }

        public virtual Lanlavik.Data.BusinessResult SynchroniserCleSSODepuisComptaSurCollaboratif(System.Guid traitementId, string utilisateur)
        {
			BeforeCall("SynchroniserCleSSODepuisComptaSurCollaboratif");
			int nbTentatives = 0;
try {
			while(true){
				try{
					// Both arguments are forwarded unchanged on every attempt.
					return base.InnerInterface.SynchroniserCleSSODepuisComptaSurCollaboratif(traitementId, utilisateur); 
				}
				catch(Exception ex){
					// nbTentatives starts at 0 and goes up only when a failure is accepted for
					// another attempt.
					if(OnExceptionCall(ex, nbTentatives)){
						nbTentatives++;
					}
					else{
					    throw ;
					}
				}
			}
} finally {AfterCall("SynchroniserCleSSODepuisComptaSurCollaboratif");}
        }

		#endregion
    }
}

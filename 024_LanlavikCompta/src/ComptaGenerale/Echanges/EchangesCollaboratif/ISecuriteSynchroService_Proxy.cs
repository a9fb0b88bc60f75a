/*
 * Implements the security synchronisation service through a single-channel caller. It has two
 * operations: one receives secondary licences from a parameter object, and the other synchronises
 * an SSO key for a process Guid and a user string. Each argument is wrapped with its declared type
 * and sent to CallMethod by interface type and method name, and the result is cast to
 * BusinessResult. Each call is bracketed by BeforeCall and AfterCall and retried while
 * OnExceptionCall returns true.
 */
using System;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif {
	public class ISecuriteSynchroService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, ISecuriteSynchroService {
        
		#region Constructeurs

		public ISecuriteSynchroService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext){}
        #endregion
		#region Membres de ISecuriteSynchroService

            public virtual Lanlavik.Data.BusinessResult ReceptionnerLicencesSecondairesSurCollaboratif(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.ParamEchangeLicences paramEchangeLicences)
            {
            base.BeforeCall("ReceptionnerLicencesSecondairesSurCollaboratif");
            int nbTentatives = 0;
            try {
            while(true)
            {
                try{
                    // paramEchangeLicences is wrapped anew on every attempt, because the wrapper
                    // is created inside the try.
                    SingleChannelCallParameter paramEchangeLicencesParam = new SingleChannelCallParameter(paramEchangeLicences, typeof(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.ParamEchangeLicences), SingleChannelCallParameterModifier.None);
                	return (Lanlavik.Data.BusinessResult)base.CallMethod(typeof(ISecuriteSynchroService),"ReceptionnerLicencesSecondairesSurCollaboratif", paramEchangeLicencesParam);                }
                catch(Exception ex){
                    if(OnExceptionCall(ex, nbTentatives)){
                        nbTentatives++;
                    }
                    else{
                        throw ;
                    }
                }
            }
            }
            finally {base.AfterCall("ReceptionnerLicencesSecondairesSurCollaboratif");}
		}

            public virtual Lanlavik.Data.BusinessResult SynchroniserCleSSODepuisComptaSurCollaboratif(System.Guid traitementId, string utilisateur)
            {
            base.BeforeCall("SynchroniserCleSSODepuisComptaSurCollaboratif");
            int nbTentatives = 0;
            try {
            while(true)
            {
                try{
                    // The Guid is boxed into the wrapper. Its type is given separately as
                    // System.Guid, so it does not depend on how the boxed value is read.
                    SingleChannelCallParameter traitementIdParam = new SingleChannelCallParameter(traitementId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                    // The type is given explicitly as System.String, so the wrapper carries it
                    // even when utilisateur is null.
                    SingleChannelCallParameter utilisateurParam = new SingleChannelCallParameter(utilisateur, typeof(System.String), SingleChannelCallParameterModifier.None);
                	// The arguments are passed to CallMethod in the same order as the interface
                	// signature. The method name string is the same one given to BeforeCall and
                	// AfterCall.
                	return (Lanlavik.Data.BusinessResult)base.CallMethod(typeof(ISecuriteSynchroService),"SynchroniserCleSSODepuisComptaSurCollaboratif", traitementIdParam, utilisateurParam);                }
                catch(Exception ex){
                    // The count passed in is the number of earlier failures, starting at 0. An
                    // exception rejected here is rethrown unchanged by throw;.
                    if(OnExceptionCall(ex, nbTentatives)){
                        nbTentatives++;
                    }
                    else{
                        throw ;
                    }
                }
            }
            }
            finally {base.AfterCall("SynchroniserCleSSODepuisComptaSurCollaboratif");}
		}

		#endregion
	}
}

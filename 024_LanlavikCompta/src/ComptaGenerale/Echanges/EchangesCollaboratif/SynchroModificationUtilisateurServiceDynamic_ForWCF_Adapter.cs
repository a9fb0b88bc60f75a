/*
 * Implements the user-modification synchronisation service on top of its WCF contract, delegating
 * to the InnerInterface from ServiceProxyBase. Its three operations record a modification for a
 * domain and a user Guid, read the modifications of a domain as a dictionary keyed by Guid, and
 * clear those flags for a list of Guids. Each operation runs BeforeCall, a loop that retries while
 * OnExceptionCall returns true, and AfterCall in a finally block.
 */
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Framework;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    public class SynchroModificationUtilisateurServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<ISynchroModificationUtilisateurServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.ISynchroModificationUtilisateurService
    {
		#region Constructeur

		/// <summary>
		/// The four constructor arguments are handed unchanged to ServiceProxyBase, which supplies
		/// InnerInterface. This class adds no fields.
		/// </summary>
		public SynchroModificationUtilisateurServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider){}
		#endregion

		#region ISynchroModificationUtilisateurService Membres

        public virtual Lanlavik.Data.BusinessResult EnregistrerModificationUtilisateur(int domaineId, System.Guid utilisateurId, Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations.TypeDonneeModifieeUtilisateur typesDonneesModifiees)
        {
			BeforeCall("EnregistrerModificationUtilisateur");
			int nbTentatives = 0;
try {
			while(true){
				try{
					// domaineId, utilisateurId and typesDonneesModifiees go through unchanged. A
					// retry sends the same three values again.
					return InnerInterface.EnregistrerModificationUtilisateur(domaineId, utilisateurId, typesDonneesModifiees); 
				}
				catch(Exception ex){
					// The first failure is reported as 0, so a third attempt happens only after
					// failures reported as 0 and 1 are both accepted.
					if(OnExceptionCall(ex, nbTentatives)){
						nbTentatives++;
					}
					else{
					    throw ;
					}
				}
			}
} finally { AfterCall("EnregistrerModificationUtilisateur");}
        }

        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations.TypeDonneeModifieeUtilisateur>> LireListeModificationsUtilisateurs(int domaineId)
        {
			BeforeCall("LireListeModificationsUtilisateurs");
			int nbTentatives = 0;
try {
			while(true){
				try{
					// The result wraps a Dictionary that maps each Guid to a
					// TypeDonneeModifieeUtilisateur value. It is returned as received, without a
					// copy.
					return InnerInterface.LireListeModificationsUtilisateurs(domaineId); 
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
} finally { AfterCall("LireListeModificationsUtilisateurs");}
        }

        public virtual Lanlavik.Data.BusinessResult SupprimerFlagsModificationsUtilisateurs(int domaineId, System.Collections.Generic.List<System.Guid> listeUtilisateursId)
        {
			BeforeCall("SupprimerFlagsModificationsUtilisateurs");
			int nbTentatives = 0;
try {
			while(true){
				try{
					// The list of Guids is forwarded as it is. A null or empty list is not checked
					// here.
					return InnerInterface.SupprimerFlagsModificationsUtilisateurs(domaineId, listeUtilisateursId); 
				}
				catch(Exception ex){
					// A rejected failure is rethrown by throw; with its stack trace, and AfterCall
					// still runs in the finally.
					if(OnExceptionCall(ex, nbTentatives)){
						nbTentatives++;
					}
					else{
					    throw ;
					}
				}
			}
} finally { AfterCall("SupprimerFlagsModificationsUtilisateurs");}
        }

		#endregion
    }
}

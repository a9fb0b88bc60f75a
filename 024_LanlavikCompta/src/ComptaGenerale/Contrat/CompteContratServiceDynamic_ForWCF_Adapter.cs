using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
	#region CompteContratServiceDynamic_ForWCF_Adapter
    /// <summary>implementing passthrough/adapters for interface <see cref="ICompteContratService"/> assuming that target type <see cref="ICompteContratServiceDynamic_ForWCF"/> is a dynamic version of the same interface </summary>
	public class CompteContratServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<ICompteContratServiceDynamic_ForWCF>, ICompteContratService
	{
		/// <summary>This constructor is available only in client contexts. In services context, please use singleton pattern to get an instance of the wcf service proxy, or 
		/// use a client proxy for service to service calls</summary>
		/// <param name="endpointConfigurationName">endpoint name, to find in WCF file configuration the correct definition for target WCF service (binding, address...)</param>
		/// <param name="context">connexion context, mainly used to know where to connect to (in SAAS for example, or in on premise architecture without smart client)</param>
		/// <param name="serviceProvider">sometimes used in more complex client context, to know how to get to the service (ultra light, soap, wcf or rest)</param>
		public CompteContratServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, String wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider)
			: base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}
		#region ChargerListeCompteContratEtSupprimerComptesMauvaisTypeDossier
		/// <summary>method sent back to proxy that hosts an implementation of (or matching) interface <see cref="ICompteContratService"/> .It is in charge of calling InnerInterface method with same signature</summary>
		/// <returns>return value of method  <see cref="ICompteContratService.ChargerListeCompteContratEtSupprimerComptesMauvaisTypeDossier"/></returns>
		/// <param name="criteresEtendue">pass through parameter for method CO.ComptaGenerale.Contracts.ICompteContratService.ChargerListeCompteContratEtSupprimerComptesMauvaisTypeDossier</param>
		/// <param name="dossierId">pass through parameter for method CO.ComptaGenerale.Contracts.ICompteContratService.ChargerListeCompteContratEtSupprimerComptesMauvaisTypeDossier</param>
		/// <param name="typeDossier">pass through parameter for method CO.ComptaGenerale.Contracts.ICompteContratService.ChargerListeCompteContratEtSupprimerComptesMauvaisTypeDossier</param>
		/// <param name="comptesSupprimes">pass through parameter for method CO.ComptaGenerale.Contracts.ICompteContratService.ChargerListeCompteContratEtSupprimerComptesMauvaisTypeDossier</param>
		/// <param name="businessResult">pass through parameter for method CO.ComptaGenerale.Contracts.ICompteContratService.ChargerListeCompteContratEtSupprimerComptesMauvaisTypeDossier</param>
        public virtual List<CompteContrat> ChargerListeCompteContratEtSupprimerComptesMauvaisTypeDossier(EnumCriteresEtendueCompteContrat criteresEtendue, System.Guid dossierId, string typeDossier, out bool comptesSupprimes, out Lanlavik.Data.BusinessResult businessResult) 
		{
			// BeforeCall is outside the try: if it throws, no attempt is made and AfterCall does
			// not run. After it returns, AfterCall runs exactly once.
			BeforeCall("ChargerListeCompteContratEtSupprimerComptesMauvaisTypeDossier");
			try
			{
                // The loop is unbounded. It stops on a returned result or when OnExceptionCall
                // returns false; nbRetry starts at 0 and counts failures.
                for(int nbRetry = 0; true; nbRetry++)
				{
					try
					{
                        // comptesSupprimes and businessResult are defined only when this call
                        // returns normally.
                        return InnerInterface.ChargerListeCompteContratEtSupprimerComptesMauvaisTypeDossier(criteresEtendue, dossierId, typeDossier, out comptesSupprimes, out businessResult);
					}
					catch(Exception ex)
					{
						// Any exception type reaches the handler. A true result repeats the whole
						// call, and false rethrows the original exception unchanged.
						if (!OnExceptionCall(ex,nbRetry)) 
							throw;
					}
				}
			}
			finally
			{
				// The after hook runs once per logical call, not per attempt.
				AfterCall("ChargerListeCompteContratEtSupprimerComptesMauvaisTypeDossier");
			}
		}
		#endregion
		#region ChargerListeCompteContratComplet
		/// <summary>method sent back to proxy that hosts an implementation of (or matching) interface <see cref="ICompteContratService"/> .It is in charge of calling InnerInterface method with same signature</summary>
		/// <returns>return value of method  <see cref="ICompteContratService.ChargerListeCompteContratComplet"/></returns>
		/// <param name="criteresEtendue">pass through parameter for method CO.ComptaGenerale.Contracts.ICompteContratService.ChargerListeCompteContratComplet</param>
		/// <param name="dossierId">pass through parameter for method CO.ComptaGenerale.Contracts.ICompteContratService.ChargerListeCompteContratComplet</param>
		/// <param name="domaineIdEtalon">pass through parameter for method CO.ComptaGenerale.Contracts.ICompteContratService.ChargerListeCompteContratComplet</param>
		/// <param name="idEtalonEmpruntContrat">pass through parameter for method CO.ComptaGenerale.Contracts.ICompteContratService.ChargerListeCompteContratComplet</param>
		/// <param name="typeDossierCode">pass through parameter for method CO.ComptaGenerale.Contracts.ICompteContratService.ChargerListeCompteContratComplet</param>
		/// <param name="tailleCompte">pass through parameter for method CO.ComptaGenerale.Contracts.ICompteContratService.ChargerListeCompteContratComplet</param>
		/// <param name="businessResult">pass through parameter for method CO.ComptaGenerale.Contracts.ICompteContratService.ChargerListeCompteContratComplet</param>
        public virtual List<CompteContrat> ChargerListeCompteContratComplet(EnumCriteresEtendueCompteContrat criteresEtendue, System.Guid dossierId, System.Nullable<int> domaineIdEtalon, System.Guid idEtalonEmpruntContrat, string typeDossierCode, int tailleCompte, out Lanlavik.Data.BusinessResult businessResult) 
		{
			BeforeCall("ChargerListeCompteContratComplet");
			try
			{
                // Same retry contract: exit only by return or rethrow.
                for(int nbRetry = 0; true; nbRetry++)
				{
					try
					{
                        // domaineIdEtalon may be null and is forwarded as is. typeDossierCode and
                        // tailleCompte also go through without any check in this layer.
                        return InnerInterface.ChargerListeCompteContratComplet(criteresEtendue, dossierId, domaineIdEtalon, idEtalonEmpruntContrat, typeDossierCode, tailleCompte, out businessResult);
					}
					catch(Exception ex)
					{
						if (!OnExceptionCall(ex,nbRetry)) 
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeCompteContratComplet");
			}
		}
		#endregion
		#region ChargerListeCompteContratCompletAvecRetourRadicaux
		/// <summary>method sent back to proxy that hosts an implementation of (or matching) interface <see cref="ICompteContratService"/> .It is in charge of calling InnerInterface method with same signature</summary>
		/// <returns>return value of method  <see cref="ICompteContratService.ChargerListeCompteContratCompletAvecRetourRadicaux"/></returns>
		/// <param name="criteresEtendue">pass through parameter for method CO.ComptaGenerale.Contracts.ICompteContratService.ChargerListeCompteContratCompletAvecRetourRadicaux</param>
		/// <param name="idTiersEntreprise">pass through parameter for method CO.ComptaGenerale.Contracts.ICompteContratService.ChargerListeCompteContratCompletAvecRetourRadicaux</param>
		/// <param name="domaineIdEtalon">pass through parameter for method CO.ComptaGenerale.Contracts.ICompteContratService.ChargerListeCompteContratCompletAvecRetourRadicaux</param>
		/// <param name="idEtalon">pass through parameter for method CO.ComptaGenerale.Contracts.ICompteContratService.ChargerListeCompteContratCompletAvecRetourRadicaux</param>
		/// <param name="typeDossierCode">pass through parameter for method CO.ComptaGenerale.Contracts.ICompteContratService.ChargerListeCompteContratCompletAvecRetourRadicaux</param>
		/// <param name="tailleCompte">pass through parameter for method CO.ComptaGenerale.Contracts.ICompteContratService.ChargerListeCompteContratCompletAvecRetourRadicaux</param>
		/// <param name="listeRadicalDossier">pass through parameter for method CO.ComptaGenerale.Contracts.ICompteContratService.ChargerListeCompteContratCompletAvecRetourRadicaux</param>
		/// <param name="listeRadicalEtalon">pass through parameter for method CO.ComptaGenerale.Contracts.ICompteContratService.ChargerListeCompteContratCompletAvecRetourRadicaux</param>
		/// <param name="listeRadicalStandard">pass through parameter for method CO.ComptaGenerale.Contracts.ICompteContratService.ChargerListeCompteContratCompletAvecRetourRadicaux</param>
		/// <param name="businessResult">pass through parameter for method CO.ComptaGenerale.Contracts.ICompteContratService.ChargerListeCompteContratCompletAvecRetourRadicaux</param>
        public virtual List<CompteContrat> ChargerListeCompteContratCompletAvecRetourRadicaux(EnumCriteresEtendueCompteContrat criteresEtendue, System.Guid idTiersEntreprise, System.Nullable<int> domaineIdEtalon, System.Guid idEtalon, string typeDossierCode, int tailleCompte, out List<RadicalContrat> listeRadicalDossier, out List<RadicalContratEtalon> listeRadicalEtalon, out List<RadicalContratStandard> listeRadicalStandard, out Lanlavik.Data.BusinessResult businessResult) 
		{
			BeforeCall("ChargerListeCompteContratCompletAvecRetourRadicaux");
			try
			{
                // Same unbounded retry loop as the other methods.
                for(int nbRetry = 0; true; nbRetry++)
				{
					try
					{
                        // The three radical lists and businessResult are defined only on a normal
                        // return. Callers get them together with the account list or not at all.
                        return InnerInterface.ChargerListeCompteContratCompletAvecRetourRadicaux(criteresEtendue, idTiersEntreprise, domaineIdEtalon, idEtalon, typeDossierCode, tailleCompte, out listeRadicalDossier, out listeRadicalEtalon, out listeRadicalStandard, out businessResult);
					}
					catch(Exception ex)
					{
						// A retry sends the same six inputs again and receives fresh out values.
						if (!OnExceptionCall(ex,nbRetry)) 
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeCompteContratCompletAvecRetourRadicaux");
			}
		}
		#endregion
		#region ChargerListeCompteContrat
		/// <summary>method sent back to proxy that hosts an implementation of (or matching) interface <see cref="ICompteContratService"/> .It is in charge of calling InnerInterface method with same signature</summary>
		/// <returns>return value of method  <see cref="ICompteContratService.ChargerListeCompteContrat"/></returns>
		/// <param name="criteresEtendue">pass through parameter for method CO.ComptaGenerale.Contracts.ICompteContratService.ChargerListeCompteContrat</param>
		/// <param name="dossierId">pass through parameter for method CO.ComptaGenerale.Contracts.ICompteContratService.ChargerListeCompteContrat</param>
		/// <param name="businessResult">pass through parameter for method CO.ComptaGenerale.Contracts.ICompteContratService.ChargerListeCompteContrat</param>
        public virtual List<CompteContrat> ChargerListeCompteContrat(EnumCriteresEtendueCompteContrat criteresEtendue, System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult) 
		{
			BeforeCall("ChargerListeCompteContrat");
			try
			{
                for(int nbRetry = 0; true; nbRetry++)
				{
					try
					{
                        // Read-only call; a retry resends the same criteria and dossierId.
                        return InnerInterface.ChargerListeCompteContrat(criteresEtendue, dossierId, out businessResult);
					}
					catch(Exception ex)
					{
						if (!OnExceptionCall(ex,nbRetry)) 
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeCompteContrat");
			}
		}
		#endregion
		#region ChargerCompteContrat
		/// <summary>method sent back to proxy that hosts an implementation of (or matching) interface <see cref="ICompteContratService"/> .It is in charge of calling InnerInterface method with same signature</summary>
		/// <returns>return value of method  <see cref="ICompteContratService.ChargerCompteContrat"/></returns>
		/// <param name="criteresEtendue">pass through parameter for method CO.ComptaGenerale.Contracts.ICompteContratService.ChargerCompteContrat</param>
		/// <param name="idCompteContrat">pass through parameter for method CO.ComptaGenerale.Contracts.ICompteContratService.ChargerCompteContrat</param>
		/// <param name="dossierId">pass through parameter for method CO.ComptaGenerale.Contracts.ICompteContratService.ChargerCompteContrat</param>
		/// <param name="businessResult">pass through parameter for method CO.ComptaGenerale.Contracts.ICompteContratService.ChargerCompteContrat</param>
        public virtual CompteContrat ChargerCompteContrat(EnumCriteresEtendueCompteContrat criteresEtendue, System.Guid idCompteContrat, System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult) 
		{
			BeforeCall("ChargerCompteContrat");
			try
			{
                for (int nbRetry = 0; true; nbRetry++)
				{
					try
					{
                        // A retry asks again for the same idCompteContrat within the same
                        // dossierId.
                        return InnerInterface.ChargerCompteContrat(criteresEtendue, idCompteContrat, dossierId, out businessResult);
					}
					catch(Exception ex)
					{
						if (!OnExceptionCall(ex,nbRetry)) 
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerCompteContrat");
			}
		}
		#endregion
		#region ChargerListeComptesContrats
		/// <summary>method sent back to proxy that hosts an implementation of (or matching) interface <see cref="ICompteContratService"/> .It is in charge of calling InnerInterface method with same signature</summary>
		/// <returns>return value of method  <see cref="ICompteContratService.ChargerListeComptesContrats"/></returns>
		/// <param name="criteresEtendue">pass through parameter for method CO.ComptaGenerale.Contracts.ICompteContratService.ChargerListeComptesContrats</param>
		/// <param name="listeIdComptesContrats">pass through parameter for method CO.ComptaGenerale.Contracts.ICompteContratService.ChargerListeComptesContrats</param>
		/// <param name="dossierId">pass through parameter for method CO.ComptaGenerale.Contracts.ICompteContratService.ChargerListeComptesContrats</param>
		/// <param name="businessResult">pass through parameter for method CO.ComptaGenerale.Contracts.ICompteContratService.ChargerListeComptesContrats</param>
        public virtual List<CompteContrat> ChargerListeComptesContrats(EnumCriteresEtendueCompteContrat criteresEtendue, List<System.Guid> listeIdComptesContrats, System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult) 
		{
			BeforeCall("ChargerListeComptesContrats");
			try
			{
                for(int nbRetry = 0; true; nbRetry++)
				{
					try
					{
                        // The same listeIdComptesContrats instance is passed on every attempt. A
                        // null or empty list gets no special handling here.
                        return InnerInterface.ChargerListeComptesContrats(criteresEtendue, listeIdComptesContrats, dossierId, out businessResult);
					}
					catch(Exception ex)
					{
						if (!OnExceptionCall(ex,nbRetry)) 
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeComptesContrats");
			}
		}
		#endregion
		#region EnregistrerCompteContrat
		/// <summary>method sent back to proxy that hosts an implementation of (or matching) interface <see cref="ICompteContratService"/> .It is in charge of calling InnerInterface method with same signature</summary>
		/// <returns>return value of method  <see cref="ICompteContratService.EnregistrerCompteContrat"/></returns>
		/// <param name="compteContrat">pass through parameter for method CO.ComptaGenerale.Contracts.ICompteContratService.EnregistrerCompteContrat</param>
		/// <param name="criteresEtendue">pass through parameter for method CO.ComptaGenerale.Contracts.ICompteContratService.EnregistrerCompteContrat</param>
		/// <param name="businessResult">pass through parameter for method CO.ComptaGenerale.Contracts.ICompteContratService.EnregistrerCompteContrat</param>
		public virtual CompteContrat EnregistrerCompteContrat(CompteContrat compteContrat, EnumCriteresEtendueCompteContrat criteresEtendue, out Lanlavik.Data.BusinessResult businessResult) 
		{
			BeforeCall("EnregistrerCompteContrat");
			try
			{
                // The retry loop here repeats a write.
                for (int nbRetry = 0; true; nbRetry++)
				{
					try
					{
                        // The same compteContrat instance is sent on every attempt, so a failed
                        // save is resent in full.
                        return InnerInterface.EnregistrerCompteContrat(compteContrat, criteresEtendue, out businessResult);
					}
					catch(Exception ex)
					{
						// Only a true result from the handler resends the save; otherwise the
						// exception propagates.
						if (!OnExceptionCall(ex,nbRetry)) 
							throw;
					}
				}
			}
			finally
			{
				AfterCall("EnregistrerCompteContrat");
			}
		}
		#endregion
		#region SupprimerCompteContrat
		/// <summary>method sent back to proxy that hosts an implementation of (or matching) interface <see cref="ICompteContratService"/> .It is in charge of calling InnerInterface method with same signature</summary>
		/// <returns>return value of method  <see cref="ICompteContratService.SupprimerCompteContrat"/></returns>
		/// <param name="idCompteContrat">pass through parameter for method CO.ComptaGenerale.Contracts.ICompteContratService.SupprimerCompteContrat</param>
		/// <param name="dossierId">pass through parameter for method CO.ComptaGenerale.Contracts.ICompteContratService.SupprimerCompteContrat</param>
		/// <param name="businessResult">pass through parameter for method CO.ComptaGenerale.Contracts.ICompteContratService.SupprimerCompteContrat</param>
        public virtual void SupprimerCompteContrat(System.Guid idCompteContrat, System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult) 
		{
			BeforeCall("SupprimerCompteContrat");
			try
			{
                for (int nbRetry = 0; true; nbRetry++)
				{
					try
					{
                        // After a successful delete, the return below is required to leave the
                        // loop.
                        InnerInterface.SupprimerCompteContrat(idCompteContrat, dossierId, out businessResult);
						// Without this return, the unbounded loop would send the delete again.
						return ;
					}
					catch(Exception ex)
					{
						// A failed delete is resent with the same identifiers while the handler
						// allows it.
						if (!OnExceptionCall(ex,nbRetry)) 
							throw;
					}
				}
			}
			finally
			{
				// Runs once, whether the delete succeeded or finally threw.
				AfterCall("SupprimerCompteContrat");
			}
		}
		#endregion
	}
	#endregion
}

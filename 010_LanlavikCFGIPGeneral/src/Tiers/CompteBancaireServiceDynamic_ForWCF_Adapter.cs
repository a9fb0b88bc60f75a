/*
 * Exposes the bank-account service contract ICompteBancaireService on the client side by
 * forwarding every call to the underlying channel of type ICompteBancaireServiceDynamic_ForWCF,
 * obtained through base.InnerInterface. The constructor hands the endpoint configuration name, the
 * WCF configuration file, the client context and the service provider to ServiceProxyBase, and the
 * base class builds the connection from them. Every method follows the same sequence. First it
 * calls BeforeCall with its own name. Then it retries the forwarded call for as long as
 * OnExceptionCall accepts the exception. Finally it calls AfterCall with the same name in a
 * finally block. No state is kept between calls apart from what the base class holds.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
	using System;
	using System.Collections.Generic;
	using System.ServiceModel;
	using Lanlavik.Data;
	using Lanlavik.ServiceModel;
	using Lanlavik.ServiceModel.Runtime.Proxies;

	/// <summary>
	/// Adaptateur pour le service  <see cref="Lanlavik.CFGIP.General.Tiers.CompteBancaireService" />.
	/// </summary>
	public class CompteBancaireServiceDynamic_ForWCF_Adapter : ServiceProxyBase<ICompteBancaireServiceDynamic_ForWCF>, Lanlavik.CFGIP.General.Tiers.ICompteBancaireService
	{
		/// <summary>
		/// Initialisez une nouvelle instance de la classe <see cref="CompteBancaireServiceDynamic_ForWCF_Adapter"/>.
		/// </summary>
		public CompteBancaireServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context,Lanlavik.ServiceModel.ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context,serviceProvider) {}

		

		#region ICompteBancairServiceDynamic_ForWCF_Methode interface proxy

	
		/// <remarks/>
        public virtual  System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.CompteBancaire> LireComptesBancairesTiers(System.Guid idTiers, Lanlavik.Data.BusinessResult businessResult) 
        {
	            
			// The name passed here must match the one given to AfterCall in the finally block, so
			// that each BeforeCall is paired with its own AfterCall.
			this.BeforeCall("LireComptesBancairesTiers");
			try
			{
				// retryCount counts the retries already made for this call, so it starts at 0 and
				// OnExceptionCall sees 0 on the first failure.
				int retryCount = 0;
				while (true)
				{
					try
					{
						// The arguments and the result pass through unchanged. On success, return
						// leaves both the loop and the outer try, and the finally block still runs
						// AfterCall.
						return base.InnerInterface.LireComptesBancairesTiers(idTiers, businessResult);
						
					}
					catch (System.Exception  exception)
					{
						// OnExceptionCall decides whether to retry. For example, if the first
						// attempt fails and OnExceptionCall(exception, 0) returns true, retryCount
						// becomes 1 and the call is made again. If that attempt also fails and
						// OnExceptionCall(exception, 1) returns false, the bare throw rethrows the
						// original exception with its stack trace. The loop has no cap of its own,
						// so OnExceptionCall alone ends it.
						if (this.OnExceptionCall(exception, retryCount)) {	retryCount++;	}
						else {	throw;	}
					}
				}
			}
			finally {	this.AfterCall("LireComptesBancairesTiers");	}
        }
    
		/// <remarks/>
        public virtual  void SupprimerComptesBancaires(System.Guid idTiers, Lanlavik.Data.BusinessResult businessResult) 
        {
	            
			// Same BeforeCall, retry and AfterCall sequence as LireComptesBancairesTiers, here for
			// a void operation.
			this.BeforeCall("SupprimerComptesBancaires");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						base.InnerInterface.SupprimerComptesBancaires(idTiers, businessResult);
						// The method returns void, so this explicit return is the only way out of
						// while (true) after success. Without it, the deletion would be sent again
						// on every pass through the loop.
						return;
					}
					catch (System.Exception  exception)
					{
						// A refused retry rethrows here, and AfterCall in the finally block still
						// runs before the exception reaches the caller.
						if (this.OnExceptionCall(exception, retryCount)) {	retryCount++;	}
						else {	throw;	}
					}
				}
			}
			finally {	this.AfterCall("SupprimerComptesBancaires");	}
        }
    
		/// <remarks/>
        public virtual  Lanlavik.Data.BusinessResult<string> DonnerCodeBic(string codeBanque, string codeGuichet) 
        {
	            
			this.BeforeCall("DonnerCodeBic");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						// The BusinessResult<string> comes back from the channel as it is, and
						// this adapter does not inspect it.
						return base.InnerInterface.DonnerCodeBic(codeBanque, codeGuichet);
						
					}
					catch (System.Exception  exception)
					{
						if (this.OnExceptionCall(exception, retryCount)) {	retryCount++;	}
						else {	throw;	}
					}
				}
			}
			finally {	this.AfterCall("DonnerCodeBic");	}
        }
    
		/// <remarks/>
        public virtual  Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.CodeBanqueCodeGuichet>> DonnerListeLibelleBanque(System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.CodeBanqueCodeGuichet> listeCodeBanqueCodeGuichet) 
        {
	            
			this.BeforeCall("DonnerListeLibelleBanque");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						// The list is handed to the channel as it is, and the adapter does not
						// check it for null or empty.
						return base.InnerInterface.DonnerListeLibelleBanque(listeCodeBanqueCodeGuichet);
						
					}
					catch (System.Exception  exception)
					{
						if (this.OnExceptionCall(exception, retryCount)) {	retryCount++;	}
						else {	throw;	}
					}
				}
			}
			finally {	this.AfterCall("DonnerListeLibelleBanque");	}
        }
    
		/// <remarks/>
        public virtual  Lanlavik.Data.BusinessResult<string> LireDerniereDomiciliationBancaire(string codeBanque, string codeGuichet) 
        {
	            
			this.BeforeCall("LireDerniereDomiciliationBancaire");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						return base.InnerInterface.LireDerniereDomiciliationBancaire(codeBanque, codeGuichet);
						
					}
					catch (System.Exception  exception)
					{
						if (this.OnExceptionCall(exception, retryCount)) {	retryCount++;	}
						else {	throw;	}
					}
				}
			}
			finally {	this.AfterCall("LireDerniereDomiciliationBancaire");	}
        }
    
		/// <remarks/>
        public virtual  Lanlavik.Data.BusinessResult EnregistrerListeCompteBancairesTiers(System.Guid tiersId, System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.CompteBancaire> listeCompteBancaire) 
        {
	            
			this.BeforeCall("EnregistrerListeCompteBancairesTiers");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						// A save is retried whenever OnExceptionCall allows it, so a failure
						// reported after the server has already acted can lead to the same list
						// being sent again.
						return base.InnerInterface.EnregistrerListeCompteBancairesTiers(tiersId, listeCompteBancaire);
						
					}
					catch (System.Exception  exception)
					{
						if (this.OnExceptionCall(exception, retryCount)) {	retryCount++;	}
						else {	throw;	}
					}
				}
			}
			finally {	this.AfterCall("EnregistrerListeCompteBancairesTiers");	}
        }
    
		/// <remarks/>
        public virtual  Lanlavik.Data.BusinessResult EnregistrerListeCompteBancairesTiersSansSuppression(System.Guid tiersId, System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.CompteBancaire> listeCompteBancaire) 
        {
	            
			this.BeforeCall("EnregistrerListeCompteBancairesTiersSansSuppression");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						// Same forwarding as EnregistrerListeCompteBancairesTiers, but to the
						// variant whose name says it performs no deletion, and with the same retry
						// rules.
						return base.InnerInterface.EnregistrerListeCompteBancairesTiersSansSuppression(tiersId, listeCompteBancaire);
						
					}
					catch (System.Exception  exception)
					{
						if (this.OnExceptionCall(exception, retryCount)) {	retryCount++;	}
						else {	throw;	}
					}
				}
			}
			finally {	this.AfterCall("EnregistrerListeCompteBancairesTiersSansSuppression");	}
        }
    
		/// <remarks/>
        public virtual  Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Tiers.ReferenceUniqueMandat>> LireReferencesUniquesMandatEntreprise(System.Guid idEntreprise) 
        {
	            
			this.BeforeCall("LireReferencesUniquesMandatEntreprise");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						// The result is returned unchanged. Any exception, including one from the
						// channel itself, goes through the catch block below.
						return base.InnerInterface.LireReferencesUniquesMandatEntreprise(idEntreprise);
						
					}
					catch (System.Exception  exception)
					{
						if (this.OnExceptionCall(exception, retryCount)) {	retryCount++;	}
						else {	throw;	}
					}
				}
			}
			finally {	this.AfterCall("LireReferencesUniquesMandatEntreprise");	}
        }
    
		/// <remarks/>
        public virtual  Lanlavik.Data.BusinessResult SupprimeReferenceUniqueMandat(System.Collections.Generic.List<System.Guid> listeIdReferenceUniqueMandat) 
        {
	            
			this.BeforeCall("SupprimeReferenceUniqueMandat");
			try
			{
				int retryCount = 0;
				while (true)
				{
					try
					{
						// The list of identifiers is forwarded as it is, and the BusinessResult
						// comes back unchanged.
						return base.InnerInterface.SupprimeReferenceUniqueMandat(listeIdReferenceUniqueMandat);
						
					}
					catch (System.Exception  exception)
					{
						// This is the last of the nine operations, and it ends in the same way:
						// retry while OnExceptionCall returns true, otherwise rethrow after
						// counting.
						if (this.OnExceptionCall(exception, retryCount)) {	retryCount++;	}
						else {	throw;	}
					}
				}
			}
			finally {	this.AfterCall("SupprimeReferenceUniqueMandat");	}
        }
    
		#endregion
	}
}

/*
 * Adapts the WCF-facing contract to the business long-treatment contract. The class derives from
 * ServiceProxyBase parameterized by IInterfaceParametrageLongTreatmentServiceV1Dynamic_ForWCF and
 * implements IInterfaceParametrageLongTreatmentServiceV1. Each of the four operations passes its
 * argument unchanged to the method of the same name on InnerInterface and returns that result as
 * it is. This typed call sits inside the same BeforeCall, OnExceptionCall retry loop and AfterCall
 * sequence as the proxies. Unlike the single-channel proxy, there is no parameter wrapping and no
 * cast.
 */
using System;
using System.ServiceModel;


namespace Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables
{

    /// <summary>
    /// Adaptateur pour WCF (utilisation du proxy)
    /// </summary>
    public class InterfaceParametrageLongTreatmentServiceV1Dynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IInterfaceParametrageLongTreatmentServiceV1Dynamic_ForWCF>, Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.IInterfaceParametrageLongTreatmentServiceV1 
		{ 
 
/// <summary>
/// The endpoint configuration name, WCF configuration file, context and service provider go
/// straight to the base constructor, and the adapter adds no setup.
/// </summary>
public InterfaceParametrageLongTreatmentServiceV1Dynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
{
		}

	public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.ImportEcrituresRetourV1> ImporterListeEcritureJournal(Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.ImportJournalParamV1 importParam)
{
			// BeforeCall is outside the try, so an exception from it skips AfterCall and bypasses
			// the retry loop.
			BeforeCall("ImporterListeEcritureJournal");
			try
			{
				// The counter starts at zero for each call. A retry repeats the InnerInterface
				// call with the same importParam.
				int retryCount = 0;
				while(true)
				{
					try
					{
						// The result is returned from inside the try, which is the only normal way
						// out of the loop, and AfterCall still runs afterwards.
						Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.ImportEcrituresRetourV1> ___ret__;
___ret__ = this.InnerInterface.ImporterListeEcritureJournal(importParam);
return ___ret__;
					}
					catch(Exception ex)
					{
						// When OnExceptionCall returns false, the original exception reaches the
						// caller unchanged, with its stack trace kept by throw;.
						if(OnExceptionCall(ex, retryCount)) retryCount++; else throw;
					}
				}
			}
			finally
			{
				// AfterCall runs after both successful and rethrown calls.
				AfterCall("ImporterListeEcritureJournal");
			}
}

	public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.ImportEcrituresRetourV1> ImporterListeEcritureBalance(Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.ImportBalanceParamV1 importParam)
{
			BeforeCall("ImporterListeEcritureBalance");
			try
			{
				int retryCount = 0;
				while(true)
				{
					try
					{
						Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.ImportEcrituresRetourV1> ___ret__;
___ret__ = this.InnerInterface.ImporterListeEcritureBalance(importParam);
return ___ret__;
					}
					catch(Exception ex)
					{
						if(OnExceptionCall(ex, retryCount)) retryCount++; else throw;
					}
				}
			}
			finally
			{
				AfterCall("ImporterListeEcritureBalance");
			}
}

	/// <summary>
	/// Deletion is forwarded the same way. Only the parameter and result types differ.
	/// </summary>
	public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.SuppressionEcrituresRetourV1> SupprimerEcrituresSuivantImport(Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.SuppressionEcrituresParamV1 ecritureSuppressionParam)
{
			BeforeCall("SupprimerEcrituresSuivantImport");
			try
			{
				int retryCount = 0;
				while(true)
				{
					try
					{
						Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.SuppressionEcrituresRetourV1> ___ret__;
___ret__ = this.InnerInterface.SupprimerEcrituresSuivantImport(ecritureSuppressionParam);
return ___ret__;
					}
					catch(Exception ex)
					{
						if(OnExceptionCall(ex, retryCount)) retryCount++; else throw;
					}
				}
			}
			finally
			{
				AfterCall("SupprimerEcrituresSuivantImport");
			}
}

	/// <summary>
	/// Account import is forwarded the same way, with the argument passed under its own parameter
	/// name.
	/// </summary>
	public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.ImportComptesRetourV1> ImporterListeCompte(Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.ImportComptesParamV1 importationComptesParamV1)
{
			BeforeCall("ImporterListeCompte");
			try
			{
				int retryCount = 0;
				while(true)
				{
					try
					{
						Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.ImportComptesRetourV1> ___ret__;
___ret__ = this.InnerInterface.ImporterListeCompte(importationComptesParamV1);
return ___ret__;
					}
					catch(Exception ex)
					{
						if(OnExceptionCall(ex, retryCount)) retryCount++; else throw;
					}
				}
			}
			finally
			{
				AfterCall("ImporterListeCompte");
			}
}
		} 
		
}

/*
 * Adapts the WCF-facing one-way contract to the business one-way contract. It derives from
 * ServiceProxyBase over IInterfaceParametrageOneWayServiceV1Dynamic_ForWCF and implements
 * IInterfaceParametrageOneWayServiceV1. Both void operations pass their three arguments unchanged
 * to InnerInterface, inside the BeforeCall, OnExceptionCall retry loop and AfterCall sequence.
 */
using System;
using System.ServiceModel;


namespace Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables
{

    /// <summary>
    /// Adaptateur pour WCF (utilisation du proxy)
    /// </summary>
    public class InterfaceParametrageOneWayServiceV1Dynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IInterfaceParametrageOneWayServiceV1Dynamic_ForWCF>, Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.IInterfaceParametrageOneWayServiceV1 
		{ 
 
/// <summary>
/// All four constructor arguments go to the base unchanged.
/// </summary>
public InterfaceParametrageOneWayServiceV1Dynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
{
		}

	/// <summary>
	/// Nothing is returned, so a normal return only means the InnerInterface call did not throw.
	/// </summary>
	public virtual void TraiterImportJournal(int domaineId, System.Guid oneWayProcessId, Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.ImportJournalParamOneWayV1 importJournalParamV1)
{
			BeforeCall("TraiterImportJournal");
			try
			{
				int retryCount = 0;
				while(true)
				{
					try
					{
// The return right after the call is what leaves the retry loop.
this.InnerInterface.TraiterImportJournal(domaineId, oneWayProcessId, importJournalParamV1);return; 
					}
					catch(Exception ex)
					{
						if(OnExceptionCall(ex, retryCount)) retryCount++; else throw;
					}
				}
			}
			finally
			{
				AfterCall("TraiterImportJournal");
			}
}

	/// <summary>
	/// Deletion is forwarded the same way, with all three arguments in signature order.
	/// </summary>
	public virtual void SupprimerEcrituresSuivantImport(int domaineId, System.Guid oneWayProcessId, Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.SuppressionEcrituresParamOneWayV1 ecritureSuppressionParam)
{
			BeforeCall("SupprimerEcrituresSuivantImport");
			try
			{
				int retryCount = 0;
				while(true)
				{
					try
					{
this.InnerInterface.SupprimerEcrituresSuivantImport(domaineId, oneWayProcessId, ecritureSuppressionParam);return; 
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
		} 
		
}

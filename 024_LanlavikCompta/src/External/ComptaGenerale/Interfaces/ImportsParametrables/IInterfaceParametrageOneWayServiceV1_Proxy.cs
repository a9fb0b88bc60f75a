/*
 * Client-side proxy for the one-way import contract, built like the long-treatment proxy but with
 * void operations. Each call is bracketed by BeforeCall and AfterCall. It wraps its three
 * arguments in SingleChannelCallParameter objects and hands them to CallMethod with the contract
 * type and operation name, and it repeats the attempt while OnExceptionCall returns true. Nothing
 * comes back to the caller, so a normal return only means that CallMethod did not throw.
 */
using System;
using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;


namespace Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables
{
    /// <summary>
    /// Singlechannel
    /// </summary>
	public class IInterfaceParametrageOneWayServiceV1_Proxy : SingleChannelProxyBase, Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.IInterfaceParametrageOneWayServiceV1 
		{ 
 
public IInterfaceParametrageOneWayServiceV1_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
{
}

	/// <summary>
	/// domaineId and oneWayProcessId are forwarded with the payload exactly as given, and the proxy
	/// neither checks nor generates them.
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

							// The three wrappers are handed to CallMethod in the same order as the
							// method signature, so keep the two in step if the signature changes.
							var ___param_domaineId_parameter__ = new SingleChannelCallParameter(
domaineId, 
typeof(int)

);

							var ___param_oneWayProcessId_parameter__ = new SingleChannelCallParameter(
oneWayProcessId, 
typeof(System.Guid)

);

							var ___param_importJournalParamV1_parameter__ = new SingleChannelCallParameter(
importJournalParamV1, 
typeof(Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.ImportJournalParamOneWayV1)

);

	// Any value CallMethod returns is discarded. The explicit return is what leaves the retry loop
	// after success, and AfterCall still runs in the finally.
	CallMethod(typeof(Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.IInterfaceParametrageOneWayServiceV1), "TraiterImportJournal"
, ___param_domaineId_parameter__, ___param_oneWayProcessId_parameter__, ___param_importJournalParamV1_parameter__); return;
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
	/// Deletion uses the same shape with a SuppressionEcrituresParamOneWayV1 payload. On a retry,
	/// all three arguments are wrapped and sent again.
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

							var ___param_domaineId_parameter__ = new SingleChannelCallParameter(
domaineId, 
typeof(int)

);

							var ___param_oneWayProcessId_parameter__ = new SingleChannelCallParameter(
oneWayProcessId, 
typeof(System.Guid)

);

							var ___param_ecritureSuppressionParam_parameter__ = new SingleChannelCallParameter(
ecritureSuppressionParam, 
typeof(Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.SuppressionEcrituresParamOneWayV1)

);

	CallMethod(typeof(Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.IInterfaceParametrageOneWayServiceV1), "SupprimerEcrituresSuivantImport"
, ___param_domaineId_parameter__, ___param_oneWayProcessId_parameter__, ___param_ecritureSuppressionParam_parameter__); return;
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

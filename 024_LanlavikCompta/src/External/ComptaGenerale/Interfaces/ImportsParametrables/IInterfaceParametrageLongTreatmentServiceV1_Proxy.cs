/*
 * Client-side proxy that sends each call on the long-treatment import contract through CallMethod
 * of the single-channel base class. All four operations have the same shape. BeforeCall gets the
 * operation name, then a loop wraps the argument in a SingleChannelCallParameter and calls
 * CallMethod with the contract type and operation name. The object result is then cast to the
 * declared return type. If an exception occurs, OnExceptionCall is given the exception and the
 * number of retries already made, and it decides whether the loop runs again. Once BeforeCall has
 * returned, AfterCall runs from the finally on every exit path.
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
	public class IInterfaceParametrageLongTreatmentServiceV1_Proxy : SingleChannelProxyBase, Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.IInterfaceParametrageLongTreatmentServiceV1 
		{ 
 
/// <summary>
/// The caller, service provider and client context go unchanged to the base constructor, and the
/// proxy adds no setup of its own.
/// </summary>
public IInterfaceParametrageLongTreatmentServiceV1_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
{
}

	public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.ImportEcrituresRetourV1> ImporterListeEcritureJournal(Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.ImportJournalParamV1 importParam)
{
			// BeforeCall sits outside the try, so if it throws, AfterCall is not run for this
			// call.
			BeforeCall("ImporterListeEcritureJournal");
			try
			{
				// The counter is local to each invocation, so every call starts at zero. For
				// example, a first failure is reported to OnExceptionCall with 0, and if that
				// attempt is retried and fails again, the second failure is reported with 1.
				int retryCount = 0;
				// The loop ends only by a successful return or a rethrow, so it stops only when
				// the call succeeds or OnExceptionCall returns false.
				while(true)
				{
					try
					{

							// The wrapper takes its type from the method signature, not from the
							// runtime value of importParam, and it is rebuilt on every attempt.
							var ___param_parameter__ = new SingleChannelCallParameter(
importParam, 
typeof(Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.ImportJournalParamV1)

);


							// The string names the operation on the contract type passed with it,
							// and as a literal it does not follow a rename of the interface
							// member. The double cast through object converts the result whatever
							// CallMethod's declared return type is. A result of the wrong type
							// throws inside the try and is therefore also offered to
							// OnExceptionCall.
							return (Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.ImportEcrituresRetourV1>)(object)CallMethod(typeof(Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.IInterfaceParametrageLongTreatmentServiceV1), "ImporterListeEcritureJournal"
, ___param_parameter__);
					}
					catch(Exception ex)
					{
						// The counter is incremented only when OnExceptionCall asks for another
						// attempt. Otherwise throw; rethrows the original exception with its stack
						// trace kept.
						if(OnExceptionCall(ex, retryCount)) retryCount++; else throw;
					}
				}
			}
			finally
			{
				// This passes the same literal as BeforeCall, so both strings must be changed
				// together if the operation is renamed.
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

							var ___param_parameter__ = new SingleChannelCallParameter(
importParam, 
typeof(Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.ImportBalanceParamV1)

);


							return (Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.ImportEcrituresRetourV1>)(object)CallMethod(typeof(Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.IInterfaceParametrageLongTreatmentServiceV1), "ImporterListeEcritureBalance"
, ___param_parameter__);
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
	/// Deletion follows the same retry and bracketing pattern. Only the argument type and the
	/// SuppressionEcrituresRetourV1 payload of the result differ.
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

							var ___param_ecritureSuppressionParam_parameter__ = new SingleChannelCallParameter(
ecritureSuppressionParam, 
typeof(Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.SuppressionEcrituresParamV1)

);


							return (Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.SuppressionEcrituresRetourV1>)(object)CallMethod(typeof(Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.IInterfaceParametrageLongTreatmentServiceV1), "SupprimerEcrituresSuivantImport"
, ___param_ecritureSuppressionParam_parameter__);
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
	/// Account import repeats the pattern with ImportComptesParamV1 in and ImportComptesRetourV1
	/// out, under its own operation name.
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

							var ___param_importationComptesParamV1_parameter__ = new SingleChannelCallParameter(
importationComptesParamV1, 
typeof(Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.ImportComptesParamV1)

);


							return (Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.ImportComptesRetourV1>)(object)CallMethod(typeof(Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.IInterfaceParametrageLongTreatmentServiceV1), "ImporterListeCompte"
, ___param_importationComptesParamV1_parameter__);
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

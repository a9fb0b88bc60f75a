/*
 * Client-side proxy for the service interface IReleveBancaireTamponTransfPSService, where each
 * method turns its arguments into typed call parameters and forwards them by method name through
 * the base class's CallMethod. Every method follows the same pattern: BeforeCall with the
 * operation name, then a loop of call attempts, then AfterCall in a finally block. When an attempt
 * throws, OnExceptionCall receives the exception and the zero-based attempt count, and its boolean
 * answer decides between another attempt and rethrowing. No state is kept between calls apart from
 * what the base class holds.
 */
using System;
using System.Collections.Generic;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon
{
	/// <summary>
	/// Implements the service interface by delegating to SingleChannelProxyBase, so the caller,
	/// provider and client context given at construction carry every remote call.
	/// </summary>
	public class IReleveBancaireTamponTransfPSService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IReleveBancaireTamponTransfPSService, Lanlavik.ServiceModel.IServiceBase
	{

		/// <summary>
		/// Adds nothing of its own; the three collaborators go to the base class, which uses them
		/// for later CallMethod invocations.
		/// </summary>
		public IReleveBancaireTamponTransfPSService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
		{
		}

		/// <summary>
		/// Sends the list of identifiers as one parameter declared as List&lt;Guid&gt; and returns
		/// the BusinessResult cast from the call's result.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult SupprimerListeReleveBancaireTampon(System.Collections.Generic.List<System.Guid> listeReleveBancaireId)
		{
			// BeforeCall and the AfterCall in the finally both receive the same operation name, so
			// they stay paired even when an exception escapes.
			BeforeCall("SupprimerListeReleveBancaireTampon");
			try
			{
				// Counts failed attempts: 0 on the first failure, 1 on the second, and so on. The
				// loop has no limit of its own, so only a false answer from OnExceptionCall ends
				// the retries.
				int retryIndex = 0;
				while (true)
				{
					try
					{
						// The parameter is built inside the try, so it is rebuilt on each attempt.
						Lanlavik.ServiceModel.SingleChannelCallParameter param_listeReleveBancaireId = new SingleChannelCallParameter(listeReleveBancaireId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The operation name string must match the interface method's name,
						// because it is the only thing that selects the remote operation.
						Lanlavik.Data.BusinessResult returnValue = (Lanlavik.Data.BusinessResult) this.CallMethod(typeof(IReleveBancaireTamponTransfPSService), "SupprimerListeReleveBancaireTampon", new SingleChannelCallParameter[] {param_listeReleveBancaireId});
						return returnValue;
					}
					catch (System.Exception e)
					{
						// Example: a first failure passes retryIndex 0; if the answer is true, the
						// next attempt runs with the counter at 1. If the answer is false, throw
						// rethrows the original exception with its stack intact.
						if (OnExceptionCall(e, retryIndex))
						{
							retryIndex++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				// Runs once per public call, not once per attempt, whether the call returned or
				// threw.
				AfterCall("SupprimerListeReleveBancaireTampon");
			}
		}

		/// <summary>
		/// Same pattern as the list deletion above, but aimed at individual operation identifiers
		/// rather than whole statements.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult SupprimerListeOperationReleveBancaireTampon(System.Collections.Generic.List<System.Guid> listeOperationReleveBancaireId)
		{
			BeforeCall("SupprimerListeOperationReleveBancaireTampon");
			try
			{
				int retryIndex = 0;
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter param_listeOperationReleveBancaireId = new SingleChannelCallParameter(listeOperationReleveBancaireId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.Data.BusinessResult returnValue = (Lanlavik.Data.BusinessResult) this.CallMethod(typeof(IReleveBancaireTamponTransfPSService), "SupprimerListeOperationReleveBancaireTampon", new SingleChannelCallParameter[] {param_listeOperationReleveBancaireId});
						return returnValue;
					}
					catch (System.Exception e)
					{
						if (OnExceptionCall(e, retryIndex))
						{
							retryIndex++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("SupprimerListeOperationReleveBancaireTampon");
			}
		}

		/// <summary>
		/// Sends three parameters (bank account, dossier identifier and enum value) and returns the
		/// service's BusinessResult.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult ModifierMotifRejetReleveBancaireParCompteBancaire(Lanlavik.CFGIP.General.Tiers.CompteBancaire compteBancaire, System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.Enumerations.MotifRejetOperationTampon etat)
		{
			BeforeCall("ModifierMotifRejetReleveBancaireParCompteBancaire");
			try
			{
				int retryIndex = 0;
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter param_compteBancaire = new SingleChannelCallParameter(compteBancaire, typeof(Lanlavik.CFGIP.General.Tiers.CompteBancaire), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter param_dossierId = new SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter param_etat = new SingleChannelCallParameter(etat, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.Enumerations.MotifRejetOperationTampon), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The array order is the order of the method's own parameters: account,
						// dossier, then enum value.
						Lanlavik.Data.BusinessResult returnValue = (Lanlavik.Data.BusinessResult) this.CallMethod(typeof(IReleveBancaireTamponTransfPSService), "ModifierMotifRejetReleveBancaireParCompteBancaire", new SingleChannelCallParameter[] {param_compteBancaire, param_dossierId, param_etat});
						return returnValue;
					}
					catch (System.Exception e)
					{
						if (OnExceptionCall(e, retryIndex))
						{
							retryIndex++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ModifierMotifRejetReleveBancaireParCompteBancaire");
			}
		}

		/// <summary>
		/// Sends a list of OperationReleveBancaire objects together with one
		/// MotifRejetOperationTampon value applied to the whole call.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult ModifierMotifRejetReleveBancaireTampon(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.OperationReleveBancaire> listeOperationReleveBancaire, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.Enumerations.MotifRejetOperationTampon etat)
		{
			BeforeCall("ModifierMotifRejetReleveBancaireTampon");
			try
			{
				int retryIndex = 0;
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter param_listeOperationReleveBancaire = new SingleChannelCallParameter(listeOperationReleveBancaire, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.OperationReleveBancaire>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter param_etat = new SingleChannelCallParameter(etat, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.Enumerations.MotifRejetOperationTampon), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Each parameter carries its declared type beside its value, so a null
						// list still travels with its intended type.
						Lanlavik.Data.BusinessResult returnValue = (Lanlavik.Data.BusinessResult) this.CallMethod(typeof(IReleveBancaireTamponTransfPSService), "ModifierMotifRejetReleveBancaireTampon", new SingleChannelCallParameter[] {param_listeOperationReleveBancaire, param_etat});
						return returnValue;
					}
					catch (System.Exception e)
					{
						if (OnExceptionCall(e, retryIndex))
						{
							retryIndex++;
							continue;
						}
						else
							throw;
					}
				}
			}
			finally
			{
				// Pairs with the BeforeCall at the top of this method.
				AfterCall("ModifierMotifRejetReleveBancaireTampon");
			}
		}
	}
}

/*
 * Wraps each operation of the closing-preference service in a uniform call envelope that forwards
 * to InnerInterface, the implementation supplied by StandardServiceStubBase, and exposes it
 * through the WCF-facing interface. Each method calls BeforeCall with its operation name and then
 * loops on the forwarded call. After every failure it asks OnExceptionCall whether to try again,
 * and it finally calls AfterCall with the same name. Arguments pass through unchanged on each
 * attempt, so a retry repeats the identical request. Retry policy comes entirely from the base
 * class, because this code sets no limit of its own.
 */
using Lanlavik.ServiceModel.Runtime.Proxies;
using System;
using Lanlavik.Compta.ComptaGenerale.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Preferences
{
	using Lanlavik.Data;
	using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;

	public class PrefClotureService_Adapter : StandardServiceStubBase<IPrefClotureService>, IPrefClotureServiceDynamic_ForWCF
	{
		public virtual BusinessResult<AggregatPreferenceValeur<CO_PrefCloture>> ChargerAggregatPreferenceValeur(ContextePreference contexte, System.Guid idConcept)
		{
			// BeforeCall runs once per public call, outside the retry loop, so hooks see one start
			// per request no matter how many attempts follow.
			BeforeCall("ChargerAggregatPreferenceValeur");
			try
			{
				// The counter is local, so each call starts at zero: OnExceptionCall receives 0 on
				// the first failure, 1 on the second, and so on.
				int retryCount = 0;
				// The loop is left only by returning the forwarded result or by rethrowing, and
				// attempts go on as long as OnExceptionCall keeps returning true.
				while(true)
				{
					try
					{
						return InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept);
					}
					catch(Exception ex)
					{
						// If OnExceptionCall returns true, the request is sent again with the
						// counter raised; otherwise the bare throw rethrows the caught exception
						// with its original stack trace. For example, a call that fails once and
						// then succeeds returns the second attempt's result, after OnExceptionCall
						// saw retryCount 0.
						if(OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
					}
				}
			}
			finally
			{
				// AfterCall sits in finally so that it pairs with BeforeCall whether the call
				// returns or throws after its last attempt.
				AfterCall("ChargerAggregatPreferenceValeur");
			}
		}
		/// <summary>
		/// Overloads pass the same operation name, so BeforeCall and AfterCall cannot tell them
		/// apart; a null idMasque is forwarded as is.
		/// </summary>
		public virtual BusinessResult<AggregatPreferenceValeur<CO_PrefCloture>> ChargerAggregatPreferenceValeur(ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque)
		{
			BeforeCall("ChargerAggregatPreferenceValeur");
			try
			{
				int retryCount = 0;
				while(true)
				{
					try
					{
						return InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque);
					}
					catch(Exception ex)
					{
						if(OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerAggregatPreferenceValeur");
			}
		}
		public virtual BusinessResult<CO_PrefCloture> ChargerSynthesePreferenceValeur(System.Guid idConcept)
		{
			BeforeCall("ChargerSynthesePreferenceValeur");
			try
			{
				int retryCount = 0;
				while(true)
				{
					try
					{
						return InnerInterface.ChargerSynthesePreferenceValeur(idConcept);
					}
					catch(Exception ex)
					{
						if(OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerSynthesePreferenceValeur");
			}
		}
		public virtual BusinessResult<CO_PrefCloture> ChargerSynthesePreferenceValeur(System.Guid idConcept, System.Nullable<int> idMasque)
		{
			BeforeCall("ChargerSynthesePreferenceValeur");
			try
			{
				int retryCount = 0;
				while(true)
				{
					try
					{
						return InnerInterface.ChargerSynthesePreferenceValeur(idConcept, idMasque);
					}
					catch(Exception ex)
					{
						if(OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerSynthesePreferenceValeur");
			}
		}
		public virtual BusinessResult<CO_PrefCloture> ChargerSynthesePreferenceValeur(ContextePreference contexte, System.Guid idConcept)
		{
			BeforeCall("ChargerSynthesePreferenceValeur");
			try
			{
				int retryCount = 0;
				while(true)
				{
					try
					{
						return InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept);
					}
					catch(Exception ex)
					{
						if(OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerSynthesePreferenceValeur");
			}
		}
		public virtual BusinessResult<CO_PrefCloture> ChargerSynthesePreferenceValeur(ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque)
		{
			BeforeCall("ChargerSynthesePreferenceValeur");
			try
			{
				int retryCount = 0;
				while(true)
				{
					try
					{
						return InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque);
					}
					catch(Exception ex)
					{
						if(OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerSynthesePreferenceValeur");
			}
		}
		/// <summary>
		/// Save operations use the same retry envelope as the loads and return the non-generic
		/// BusinessResult from the inner call.
		/// </summary>
		public virtual BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, System.Guid idConcept, CO_PrefCloture entite)
		{
			BeforeCall("EnregistrerPreferenceValeur");
			try
			{
				int retryCount = 0;
				while(true)
				{
					try
					{
						return InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, entite);
					}
					catch(Exception ex)
					{
						if(OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("EnregistrerPreferenceValeur");
			}
		}
		public virtual BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque, CO_PrefCloture entite)
		{
			BeforeCall("EnregistrerPreferenceValeur");
			try
			{
				int retryCount = 0;
				while(true)
				{
					try
					{
						return InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite);
					}
					catch(Exception ex)
					{
						if(OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("EnregistrerPreferenceValeur");
			}
		}
		/// <summary>
		/// Returns the list result from InnerInterface directly; this adapter neither copies nor
		/// filters it.
		/// </summary>
		public virtual BusinessResult<System.Collections.Generic.List<PreferenceCompta<TypePrefCloture>>> ChargerListePreferenceCompta(System.Guid idCategorie)
		{
			BeforeCall("ChargerListePreferenceCompta");
			try
			{
				int retryCount = 0;
				while(true)
				{
					try
					{
						return InnerInterface.ChargerListePreferenceCompta(idCategorie);
					}
					catch(Exception ex)
					{
						if(OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListePreferenceCompta");
			}
		}
	}
}

/*
 * Adapts the ICompteTiersAssocieServiceDynamic_ForWCF contract to the ICompteTiersAssocieService
 * interface by forwarding each call to InnerInterface with the same arguments and returning its
 * BusinessResult unchanged. Each method follows one pattern: BeforeCall, a retry loop around the
 * inner call, then AfterCall in a finally block. The base class owns the inner channel, the retry
 * decision and the call hooks. This class keeps no state of its own.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
	///<remarks>
	/// <para>IF : ICompteTiersAssocieServiceDynamic_ForWCF</para>
	/// </remarks>
	public class CompteTiersAssocieServiceDynamic_ForWCF_Adapter : ServiceProxyBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICompteTiersAssocieServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICompteTiersAssocieService, IServiceBase
	{
		/// <summary>
		/// All four arguments go unchanged to ServiceProxyBase, which holds the endpoint and
		/// context that InnerInterface depends on.
		/// </summary>
		public CompteTiersAssocieServiceDynamic_ForWCF_Adapter(System.String endpointConfigurationName,System.String wcfFileConfig,ClientContextBase context,ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {}
		public virtual BusinessResult<List<CompteTiersAssocie>> ChargerListeCompteTiersAssocie(Compte compte)
		{
			// BeforeCall runs once per public call, outside the try, so a failure in BeforeCall
			// skips AfterCall. Retries inside the loop do not call BeforeCall again.
			BeforeCall("ChargerListeCompteTiersAssocie");
			try
			{
				Int32 retryCount = 0;
				while (true)
				{
					try
					{
						return InnerInterface.ChargerListeCompteTiersAssocie(compte);
					}
					catch (System.Exception e)
					{
						// OnExceptionCall decides whether to retry, given the zero-based count of
						// failures so far. For example, if it returns true for 0 and 1, the third
						// attempt runs. A false result rethrows the original exception with its
						// stack intact, and the finally block still calls AfterCall once.
						if (OnExceptionCall(e, retryCount)) retryCount++; else throw;
					}
				}

			}
			finally
			{
				AfterCall("ChargerListeCompteTiersAssocie");
			}
		}

		public virtual BusinessResult<IntervalleCompte> ChargerIntervalleCompteTiersAssocie(Compte compte)
		{
			BeforeCall("ChargerIntervalleCompteTiersAssocie");
			try
			{
				Int32 retryCount = 0;
				while (true)
				{
					try
					{
						return InnerInterface.ChargerIntervalleCompteTiersAssocie(compte);
					}
					catch (System.Exception e)
					{
						if (OnExceptionCall(e, retryCount)) retryCount++; else throw;
					}
				}

			}
			finally
			{
				AfterCall("ChargerIntervalleCompteTiersAssocie");
			}
		}

		public virtual BusinessResult EnregistrerListeCompteTiersAssocie(List<CompteTiersAssocie> liste)
		{
			BeforeCall("EnregistrerListeCompteTiersAssocie");
			try
			{
				Int32 retryCount = 0;
				while (true)
				{
					try
					{
						return InnerInterface.EnregistrerListeCompteTiersAssocie(liste);
					}
					catch (System.Exception e)
					{
						if (OnExceptionCall(e, retryCount)) retryCount++; else throw;
					}
				}

			}
			finally
			{
				AfterCall("EnregistrerListeCompteTiersAssocie");
			}
		}

		/// <summary>
		/// Both arguments are passed again, unchanged, on every attempt.
		/// </summary>
		public virtual BusinessResult SupprimerListeCompteTiersAssocie(Guid dossierId,List<Guid> listeId)
		{
			BeforeCall("SupprimerListeCompteTiersAssocie");
			try
			{
				Int32 retryCount = 0;
				while (true)
				{
					try
					{
						return InnerInterface.SupprimerListeCompteTiersAssocie(dossierId, listeId);
					}
					catch (System.Exception e)
					{
						if (OnExceptionCall(e, retryCount)) retryCount++; else throw;
					}
				}

			}
			finally
			{
				AfterCall("SupprimerListeCompteTiersAssocie");
			}
		}

	}
}

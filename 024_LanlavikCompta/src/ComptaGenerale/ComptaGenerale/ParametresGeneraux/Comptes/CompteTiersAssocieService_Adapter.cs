/*
 * Exposes an ICompteTiersAssocieService implementation, reached through InnerInterface, under the
 * ICompteTiersAssocieServiceDynamic_ForWCF contract. It maps between the same two interfaces as
 * the other adapter, but in the opposite direction. Each method brackets the forwarded call with
 * BeforeCall and AfterCall. Between them, a loop retries for as long as OnExceptionCall returns
 * true. The StandardServiceStubBase base supplies the inner instance and these hooks.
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
	/// <para>IF : ICompteTiersAssocieService</para>
	/// </remarks>
	public class CompteTiersAssocieService_Adapter : StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICompteTiersAssocieService>, ICompteTiersAssocieServiceDynamic_ForWCF
	{
		public virtual BusinessResult<List<CompteTiersAssocie>> ChargerListeCompteTiersAssocie(Compte compte)
		{
			// The operation name passed to BeforeCall and AfterCall is the method's own name, so
			// the hooks can tell the four operations apart.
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
						// The loop exits only through the return or through this rethrow. The
						// retry count starts at 0 for the first failure and grows by one for each
						// retry that OnExceptionCall accepts.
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
						// The same list instance is passed again on each attempt. Any change the
						// inner call makes to it before failing carries over to the retry.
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
				// Runs after a return or a rethrow alike, so each BeforeCall inside the try has
				// exactly one matching AfterCall.
				AfterCall("SupprimerListeCompteTiersAssocie");
			}
		}

	}
}

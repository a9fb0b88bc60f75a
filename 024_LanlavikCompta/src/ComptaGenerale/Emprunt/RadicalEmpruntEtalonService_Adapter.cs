/*
 * Wraps each radical operation behind the ForWCF contract. Every method calls InnerInterface once
 * inside a retry loop and brackets the loop with BeforeCall and AfterCall. After each failure,
 * OnExceptionCall decides whether to retry. All four methods share this shape, so the attempt
 * counter, the retry decision and the out parameters behave the same way in each. Only the
 * forwarded arguments and the return type differ. The base class type argument and the implemented
 * interface fix the two contracts being bridged.
 */
namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Classe d'adaptation pour le service RadicalEmpruntEtalonService
	/// </summary>
	public class RadicalEmpruntEtalonService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.Emprunt.IRadicalEmpruntEtalonService>, IRadicalEmpruntEtalonServiceDynamic_ForWCF
	{
		/// <summary>
		/// ChargerListeRadicalEmpruntEtalonAvecSuppressionRadicauxMauvaisTypeDossier
		/// </summary>
		public virtual System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalEmpruntEtalon> ChargerListeRadicalEmpruntEtalonAvecSuppressionRadicauxMauvaisTypeDossier(Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCriteresEtendueRadicalEmpruntEtalon criteresEtendue, Nullable<int> domaineId, Guid idEtalon, out bool radicauxSupprimes, out Lanlavik.Data.BusinessResult businessResult)
		{
			// BeforeCall sits outside the retry loop, so it runs once per public call, not once
			// per attempt. AfterCall in the finally block pairs with it whether the method returns
			// or throws.
			BeforeCall("ChargerListeRadicalEmpruntEtalonAvecSuppressionRadicauxMauvaisTypeDossier");
			try
			{
				// The loop has no exit condition and leaves only by returning or rethrowing. i is
				// the zero-based attempt number, so OnExceptionCall sees 0 on the first failure
				// and 1 on a second failure after one retry.
				for (int i = 0; true; i++)
				{
					try
					{
						// The out parameters are filled by the inner call itself. If it throws and
						// a retry follows, the next attempt assigns them afresh.
						var __ret = InnerInterface.ChargerListeRadicalEmpruntEtalonAvecSuppressionRadicauxMauvaisTypeDossier(criteresEtendue, domaineId, idEtalon, out radicauxSupprimes, out businessResult);


						return __ret;
					}
					catch (System.Exception __ex)
					{
						// OnExceptionCall decides from the exception and the attempt index whether
						// to try again. A true result restarts the try block with i incremented.
						if (OnExceptionCall(__ex, i))
						{
							continue;
						}
						else
						{
							// A bare throw rethrows the same exception with its original stack
							// trace. The finally block still runs AfterCall afterwards.
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeRadicalEmpruntEtalonAvecSuppressionRadicauxMauvaisTypeDossier");
			}
		}

		/// <summary>
		/// ChargerListeRadicalEmpruntEtalon
		/// </summary>
		public virtual System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalEmpruntEtalon> ChargerListeRadicalEmpruntEtalon(Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCriteresEtendueRadicalEmpruntEtalon criteresEtendue, Nullable<int> domaineId, Guid idEtalon, out Lanlavik.Data.BusinessResult businessResult)
		{
			BeforeCall("ChargerListeRadicalEmpruntEtalon");
			try
			{
				for (int i = 0; true; i++)
				{
					try
					{
						var __ret = InnerInterface.ChargerListeRadicalEmpruntEtalon(criteresEtendue, domaineId, idEtalon, out businessResult);


						return __ret;
					}
					catch (System.Exception __ex)
					{
						if (OnExceptionCall(__ex, i))
						{
							continue;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeRadicalEmpruntEtalon");
			}
		}

		/// <summary>
		/// EnregistrerRadicalEmpruntEtalon
		/// </summary>
		public virtual Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalEmpruntEtalon EnregistrerRadicalEmpruntEtalon(Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalEmpruntEtalon radicalEmpruntEtalon, Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCriteresEtendueRadicalEmpruntEtalon criteresEtendue, out Lanlavik.Data.BusinessResult businessResult)
		{
			BeforeCall("EnregistrerRadicalEmpruntEtalon");
			try
			{
				for (int i = 0; true; i++)
				{
					try
					{
						var __ret = InnerInterface.EnregistrerRadicalEmpruntEtalon(radicalEmpruntEtalon, criteresEtendue, out businessResult);


						return __ret;
					}
					catch (System.Exception __ex)
					{
						if (OnExceptionCall(__ex, i))
						{
							continue;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("EnregistrerRadicalEmpruntEtalon");
			}
		}

		/// <summary>
		/// SupprimerRadicalEmpruntEtalon
		/// </summary>
		public virtual void SupprimerRadicalEmpruntEtalon(Guid idRadicalEmpruntEtalon, Guid dossierId, out Lanlavik.Data.BusinessResult businessResult)
		{
			BeforeCall("SupprimerRadicalEmpruntEtalon");
			try
			{
				for (int i = 0; true; i++)
				{
					try
					{
						// This operation returns nothing, so reaching return only means the
						// forwarded call did not throw. The outcome is reported solely in
						// businessResult.
						InnerInterface.SupprimerRadicalEmpruntEtalon(idRadicalEmpruntEtalon, dossierId, out businessResult);


						return;
					}
					catch (System.Exception __ex)
					{
						if (OnExceptionCall(__ex, i))
						{
							continue;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				AfterCall("SupprimerRadicalEmpruntEtalon");
			}
		}

	}
}

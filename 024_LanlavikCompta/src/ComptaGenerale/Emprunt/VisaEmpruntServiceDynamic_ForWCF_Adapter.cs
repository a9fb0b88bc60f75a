/*
 * Exposes the visa service interface by forwarding each call to InnerInterface, the ForWCF
 * contract held by ServiceProxyBase, which is configured from an endpoint name and a WCF
 * configuration file. Every method follows one pattern: BeforeCall, then a retry loop around a
 * single forwarded call, then AfterCall in a finally block. After each failure, OnExceptionCall
 * chooses whether to retry or rethrow. Methods report their outcome either through a
 * BusinessResult out parameter or by returning a BusinessResult, generic or not. The adapter
 * passes both forms through unchanged.
 */
namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
	using System;
	using System.Collections.Generic;
	/// <summary>
	/// Classe d'adaptation pour le service VisaEmpruntServiceDynamic_ForWCF
	/// </summary>
	public class VisaEmpruntServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IVisaEmpruntServiceDynamic_ForWCF>, IVisaEmpruntService
	{
		/// <summary>
		/// constructeur avec paramètres
		/// </summary>
		/// <param name="endpointConfigurationName">point de configuration</param>
		/// <param name="wcfFileConfig">fichier de configuration</param>
		/// <param name="context">context</param>
		/// <param name="serviceProvider">fournisseur de service</param>
		public VisaEmpruntServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider)
			: base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}

		/// <summary>
		/// ChargerVisaEmprunt
		/// </summary>
		public virtual Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite ChargerVisaEmprunt(System.Guid idEntite, System.DateTime dateReference, System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult)
		{
			// This runs once before the loop, so retries do not repeat it. The same operation name
			// is given to AfterCall below.
			BeforeCall("ChargerVisaEmprunt");
			try
			{
				// The loop ends only by return or rethrow. i is the zero-based attempt number
				// handed to OnExceptionCall, so the first failure reports 0 and a second failure
				// after a retry reports 1.
				for (int i = 0; true; i++)
				{
					try
					{
						// The forwarded call assigns businessResult. If that call throws, control
						// leaves through the catch, so an unassigned out value is never returned.
						var __ret = InnerInterface.ChargerVisaEmprunt(idEntite, dateReference, dossierId, out businessResult);


						return __ret;
					}
					catch (System.Exception __ex)
					{
						// A true answer from OnExceptionCall re-runs the call with the same
						// arguments. A false answer lets the exception propagate.
						if (OnExceptionCall(__ex, i))
						{
							continue;
						}
						else
						{
							// Rethrowing with a bare throw keeps the original stack trace, and
							// AfterCall still runs from the finally block.
							throw;
						}
					}
				}
			}
			finally
			{
				// This runs exactly once per public call, whether the call succeeded, rethrew an
				// exception, or succeeded after several retries.
				AfterCall("ChargerVisaEmprunt");
			}
		}

		/// <summary>
		/// ChargerDernierVisaEmprunt
		/// </summary>
		public virtual Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite ChargerDernierVisaEmprunt(System.Guid idEntite, System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult)
		{
			BeforeCall("ChargerDernierVisaEmprunt");
			try
			{
				for (int i = 0; true; i++)
				{
					try
					{
						var __ret = InnerInterface.ChargerDernierVisaEmprunt(idEntite, dossierId, out businessResult);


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
				AfterCall("ChargerDernierVisaEmprunt");
			}
		}

		/// <summary>
		/// EnregistrerListeVisaEmprunt
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Common.Visa.EnregistrementListeVisaEntite> EnregistrerListeVisaEmprunt(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> listEmprunt, Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite visaTravail)
		{
			BeforeCall("EnregistrerListeVisaEmprunt");
			try
			{
				for (int i = 0; true; i++)
				{
					try
					{
						// Here the outcome comes back as a generic BusinessResult rather than an
						// out parameter. It is returned unchanged, and after a retry the next
						// attempt's result replaces it.
						var __ret = InnerInterface.EnregistrerListeVisaEmprunt(listEmprunt, visaTravail);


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
				AfterCall("EnregistrerListeVisaEmprunt");
			}
		}

		/// <summary>
		/// EnregistrerVisaModuleEmprunt
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Common.Visa.EnregistrementVisaModule> EnregistrerVisaModuleEmprunt(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> listEmprunt, System.Collections.Generic.IEnumerable<Lanlavik.Compta.ComptaGenerale.Emprunt.InfoClotureEmprunt> listInfoClotureEmprunt, Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule visaModule)
		{
			BeforeCall("EnregistrerVisaModuleEmprunt");
			try
			{
				for (int i = 0; true; i++)
				{
					try
					{
						// listInfoClotureEmprunt is passed as the same IEnumerable on every
						// attempt. A lazily evaluated sequence is therefore enumerated again by
						// each attempt that reads it.
						var __ret = InnerInterface.EnregistrerVisaModuleEmprunt(listEmprunt, listInfoClotureEmprunt, visaModule);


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
				AfterCall("EnregistrerVisaModuleEmprunt");
			}
		}

		/// <summary>
		/// EnregistrerVisaModuleSeulEmprunt
		/// </summary>
		public virtual void EnregistrerVisaModuleSeulEmprunt(Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule visa, out Lanlavik.Data.BusinessResult businessResult)
		{
			BeforeCall("EnregistrerVisaModuleSeulEmprunt");
			try
			{
				for (int i = 0; true; i++)
				{
					try
					{
						// This operation returns nothing, so reaching return only means the
						// forwarded call did not throw. The outcome is reported solely in
						// businessResult.
						InnerInterface.EnregistrerVisaModuleSeulEmprunt(visa, out businessResult);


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
				AfterCall("EnregistrerVisaModuleSeulEmprunt");
			}
		}

		/// <summary>
		/// ChargerVisaModuleEmprunt
		/// </summary>
		public virtual Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule ChargerVisaModuleEmprunt(System.DateTime dateReference, System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult)
		{
			BeforeCall("ChargerVisaModuleEmprunt");
			try
			{
				for (int i = 0; true; i++)
				{
					try
					{
						var __ret = InnerInterface.ChargerVisaModuleEmprunt(dateReference, dossierId, out businessResult);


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
				AfterCall("ChargerVisaModuleEmprunt");
			}
		}

		/// <summary>
		/// EnregistrerVisaEmprunt
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Common.Visa.EnregistrementVisaEntite> EnregistrerVisaEmprunt(Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt emprunt, Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaEntite visaTravail)
		{
			BeforeCall("EnregistrerVisaEmprunt");
			try
			{
				for (int i = 0; true; i++)
				{
					try
					{
						// A retry reuses the same emprunt and visaTravail objects. Any change a
						// failed attempt made to them is visible to the next attempt.
						var __ret = InnerInterface.EnregistrerVisaEmprunt(emprunt, visaTravail);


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
				AfterCall("EnregistrerVisaEmprunt");
			}
		}

		/// <summary>
		/// ChargerDernierVisaModule
		/// </summary>
		public virtual Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule ChargerDernierVisaModule(System.Guid dossierId, out Lanlavik.Data.BusinessResult businessResult)
		{
			BeforeCall("ChargerDernierVisaModule");
			try
			{
				for (int i = 0; true; i++)
				{
					try
					{
						// The result is returned as is, with no null check here, so whatever the
						// inner call yields reaches the caller unchanged.
						var __ret = InnerInterface.ChargerDernierVisaModule(dossierId, out businessResult);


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
				AfterCall("ChargerDernierVisaModule");
			}
		}

		/// <summary>
		/// AnnulerTousLesVisaModuleEmprunt
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult AnnulerTousLesVisaModuleEmprunt(System.Guid dossierId)
		{
			BeforeCall("AnnulerTousLesVisaModuleEmprunt");
			try
			{
				for (int i = 0; true; i++)
				{
					try
					{
						// This method takes only dossierId and returns the non-generic
						// BusinessResult directly, with the same retry loop and bracketing as the
						// others.
						var __ret = InnerInterface.AnnulerTousLesVisaModuleEmprunt(dossierId);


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
				AfterCall("AnnulerTousLesVisaModuleEmprunt");
			}
		}

		/// <summary>
		/// EnregistrerCommentaireVisaModuleEmprunt
		/// </summary>
		public virtual void EnregistrerCommentaireVisaModuleEmprunt(Lanlavik.Compta.ComptaGenerale.Common.Visa.VisaModule visaModule, out Lanlavik.Data.BusinessResult businessResult)
		{
			BeforeCall("EnregistrerCommentaireVisaModuleEmprunt");
			try
			{
				for (int i = 0; true; i++)
				{
					try
					{
						// Like EnregistrerVisaModuleSeulEmprunt, this returns nothing, and
						// businessResult is the only report of the outcome.
						InnerInterface.EnregistrerCommentaireVisaModuleEmprunt(visaModule, out businessResult);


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
				// This is the last step of the final operation. Every method in the adapter ends
				// with this same AfterCall pairing.
				AfterCall("EnregistrerCommentaireVisaModuleEmprunt");
			}
		}

	}
}

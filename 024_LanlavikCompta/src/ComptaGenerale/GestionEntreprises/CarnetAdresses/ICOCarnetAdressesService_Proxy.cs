/*
 * Client-side calls to the address-book service, all made through the single channel held by
 * SingleChannelProxyBase. Each method wraps its arguments with their declared types and hands them
 * to CallMethod together with the interface type and the operation name. It then casts the
 * returned object back to the contract's result type. Every call is bracketed by BeforeCall and
 * AfterCall. Failed attempts are repeated for as long as OnExceptionCall accepts them.
 */
using Lanlavik.Data;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.CarnetAdresses
{
	public class ICOCarnetAdressesService_Proxy : SingleChannelProxyBase, ICOCarnetAdressesService, IServiceBase
	{
		public ICOCarnetAdressesService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
		{
		}

		#region ICOCarnetAdressesService Members

		/// <summary>
		/// Sends the criteria as the only argument and returns the list result exactly as
		/// CallMethod produced it.
		/// </summary>
		public virtual BusinessResult<List<TiersCarnetAdresses>> LireListeCarnetAdresses(CriteresListeCarnetAdresses criteresListeCarnetAdresses)
		{
			const string MethodName = "LireListeCarnetAdresses";
			this.BeforeCall(MethodName);
			// Counts the failures already retried: OnExceptionCall sees 0 for the first failure
			// and 1 for the second, and after two accepted failures the third attempt runs with
			// the counter at 2.
			int retryCount = 0;
			try
			{
				// The loop has no bound of its own. It ends only by a successful return or by
				// OnExceptionCall returning false, which rethrows the caught exception.
				while (true)
				{
					try
					{
						var criteresListeCarnetAdressesParameter = new SingleChannelCallParameter(criteresListeCarnetAdresses, typeof(CriteresListeCarnetAdresses), SingleChannelCallParameterModifier.None);
						// The cast is inside the try, so a result of another type raises
						// InvalidCastException, which goes through the same retry decision as a
						// channel failure.
						return (BusinessResult<List<TiersCarnetAdresses>>)CallMethod(typeof(ICOCarnetAdressesService), MethodName, criteresListeCarnetAdressesParameter);
					}
					catch (Exception e)
					{
						if (OnExceptionCall(e, retryCount))
						{
							++retryCount;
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
				// Runs once per public call, after the last attempt, whether that attempt returned
				// or threw.
				AfterCall(MethodName);
			}
		}

		/// <summary>
		/// Same call shape as LireListeCarnetAdresses with the same criteria type, but the result
		/// is cast to BusinessResult&lt;int&gt;.
		/// </summary>
		public virtual BusinessResult<int> LireNombresAppelsServices(CriteresListeCarnetAdresses criteresListeCarnetAdresses)
		{
			const string MethodName = "LireNombresAppelsServices";
			this.BeforeCall(MethodName);
			int retryCount = 0;
			try
			{
				while (true)
				{
					try
					{
						var criteresListeCarnetAdressesParameter = new SingleChannelCallParameter(criteresListeCarnetAdresses, typeof(CriteresListeCarnetAdresses), SingleChannelCallParameterModifier.None);
						return (BusinessResult<int>)CallMethod(typeof(ICOCarnetAdressesService), MethodName, criteresListeCarnetAdressesParameter);
					}
					catch (Exception e)
					{
						if (OnExceptionCall(e, retryCount))
						{
							++retryCount;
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
				AfterCall(MethodName);
			}
		}

		public virtual BusinessResult<List<TiersCarnetAdresses>> LireListeCarnetAdressesParBloc(CriteresListeCarnetAdresses criteresListeCarnetAdresses, Guid idAPartirDe, out Guid idSuivant)
		{
			const string MethodName = "LireListeCarnetAdressesParBloc";
			this.BeforeCall(MethodName);
			int retryCount = 0;
			try
			{
				while (true)
				{
					try
					{
						// C# requires an out parameter to be assigned before it is read, and its
						// value is read into the Out parameter built below.
						idSuivant = default(Guid);
						var criteresListeCarnetAdressesParameter = new SingleChannelCallParameter(criteresListeCarnetAdresses, typeof(CriteresListeCarnetAdresses), SingleChannelCallParameterModifier.None);
						var idAPartirDeParameter = new SingleChannelCallParameter(idAPartirDe, typeof(Guid), SingleChannelCallParameterModifier.None);
						// Marked Out so CallMethod can fill Value. idSuivant is copied from it
						// only after a successful call, and unboxing to Guid throws if Value is
						// left null.
						var idSuivantParameter = new SingleChannelCallParameter(idSuivant, typeof(Guid), SingleChannelCallParameterModifier.Out);
						object returnValue = CallMethod(typeof(ICOCarnetAdressesService), MethodName, criteresListeCarnetAdressesParameter, idAPartirDeParameter, idSuivantParameter);
						idSuivant = (Guid)(idSuivantParameter.Value);
						return (BusinessResult<List<TiersCarnetAdresses>>)returnValue;
					}
					catch (Exception e)
					{
						if (OnExceptionCall(e, retryCount))
						{
							++retryCount;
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
				AfterCall(MethodName);
			}
		}

		#endregion
	}
}

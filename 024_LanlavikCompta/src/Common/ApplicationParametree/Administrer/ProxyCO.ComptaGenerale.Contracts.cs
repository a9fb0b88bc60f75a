/*
 * Client-side and server-side wrappers route calls to the menu administration and
 * auto-instantiation filter services, each through the same retry pattern. The two SingleChannel
 * proxies package every argument as a typed In parameter and dispatch by interface type and method
 * name through CallMethod. The two adapters bridge IFiltreAutoInstanciationService and
 * IFiltreAutoInstanciationServiceDynamic_ForWCF in opposite directions by forwarding to
 * InnerInterface. Every method brackets its work with BeforeCall and AfterCall under the same name
 * string, and lets OnExceptionCall decide, from the exception and a per-call attempt counter,
 * whether to try again or rethrow.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System.ServiceModel.Configuration;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer 
{
	#region Proxy IMenuAdministrationService type
	
	/// <summary>
	/// Implements IMenuAdministrationService by turning each interface method into a named
	/// CallMethod request on the single channel supplied at construction.
	/// </summary>
	public class IMenuAdministrationService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.Common.ApplicationParametree.Administrer.IMenuAdministrationService
	{
		#region WCF inner interface (Method refactoring)

		/// <summary>
		/// All three dependencies go straight to SingleChannelProxyBase; the proxy keeps no state
		/// of its own, so calls on one instance share only what the base holds.
		/// </summary>
		public IMenuAdministrationService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext)
		:base(caller, serviceProvider, clientContext)
		{
		}

		/// <summary>
		/// The three ParamArbre lists are sent as separate arguments, so the service receives
		/// additions, modifications and deletions apart rather than as one merged list.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerParametrageMenu(System.Guid menuId, System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamArbre> listeContenuMenuAjout, System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamArbre> listeContenuMenuModif, System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamArbre> listeContenuMenuSuppression, System.Guid perimetreVersionId)
		{
			// The same literal is used here, in CallMethod and in AfterCall; renaming the
			// interface method means changing all three strings.
			this.BeforeCall("EnregistrerParametrageMenu");
			try
			{
				// Counts retries for this call only, starting at 0, so OnExceptionCall receives
				// the number of attempts already retried: with two failures before success it sees
				// 0 then 1.
				int j = 0;
				// The loop exits only by returning a result or by rethrowing; how many attempts
				// are made is decided entirely by OnExceptionCall.
				while (true)
				{
					try
					{
						// Parameters are rebuilt inside the try, so each retry sends fresh
						// wrappers around the same argument values; the typeof argument records
						// the declared type even when the value is null.
						Lanlavik.ServiceModel.SingleChannelCallParameter menuId_SingleChannelProxyParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(menuId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						Lanlavik.ServiceModel.SingleChannelCallParameter listeContenuMenuAjout_SingleChannelProxyParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeContenuMenuAjout, typeof(System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamArbre>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						Lanlavik.ServiceModel.SingleChannelCallParameter listeContenuMenuModif_SingleChannelProxyParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeContenuMenuModif, typeof(System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamArbre>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						Lanlavik.ServiceModel.SingleChannelCallParameter listeContenuMenuSuppression_SingleChannelProxyParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeContenuMenuSuppression, typeof(System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamArbre>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionId_SingleChannelProxyParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						// The untyped result is cast to BusinessResult inside the try, so a null
						// result passes through as null while a result of another type raises
						// InvalidCastException and goes through the same retry decision.
						var result = (Lanlavik.Data.BusinessResult) this.CallMethod(typeof(Lanlavik.Compta.Common.ApplicationParametree.Administrer.IMenuAdministrationService), "EnregistrerParametrageMenu", menuId_SingleChannelProxyParameter, listeContenuMenuAjout_SingleChannelProxyParameter, listeContenuMenuModif_SingleChannelProxyParameter, listeContenuMenuSuppression_SingleChannelProxyParameter, perimetreVersionId_SingleChannelProxyParameter);
						return result;
					}
					catch (System.Exception ___exception)
					{
						// A true answer means try again with the counter raised by one; false ends
						// the loop.
						if (this.OnExceptionCall(___exception, j))
						{
							j++;
						}
						else
						{
							// A bare throw keeps the original stack trace of the failed attempt.
							throw;
						}
					}
				}
			}
			finally
			{
				// Runs once per public call, after success or final failure, never once per retry.
				this.AfterCall("EnregistrerParametrageMenu");
			}
		}

		/// <summary>
		/// Takes no arguments, so CallMethod is given only the interface type and method name.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.ParamMenu>> ObtenirListeParamMenu()
		{
			this.BeforeCall("ObtenirListeParamMenu");
			try
			{
				int k = 0;
				while (true)
				{
					try
					{
						// The generic BusinessResult cast must match the interface's return type
						// exactly, or the cast fails and enters the retry handling.
						var result = (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.ParamMenu>>) this.CallMethod(typeof(Lanlavik.Compta.Common.ApplicationParametree.Administrer.IMenuAdministrationService), "ObtenirListeParamMenu");
						return result;
					}
					catch (System.Exception ___exception)
					{
						if (this.OnExceptionCall(___exception, k))
						{
							k++;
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
				this.AfterCall("ObtenirListeParamMenu");
			}
		}

		/// <summary>
		/// Same retry pattern with four In parameters, one of them optional.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.ParamMenu> ObtenirParametrageMenu(System.Guid menuId, System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre> listePerimetre, System.Guid perimetreVersionId, System.Nullable<System.Guid> versionId)
		{
			this.BeforeCall("ObtenirParametrageMenu");
			try
			{
				int l = 0;
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter menuId_SingleChannelProxyParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(menuId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						Lanlavik.ServiceModel.SingleChannelCallParameter listePerimetre_SingleChannelProxyParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listePerimetre, typeof(System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						Lanlavik.ServiceModel.SingleChannelCallParameter perimetreVersionId_SingleChannelProxyParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(perimetreVersionId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						// versionId may be null; it is still wrapped with typeof(Nullable<Guid>)
						// so the declared type travels with the missing value.
						Lanlavik.ServiceModel.SingleChannelCallParameter versionId_SingleChannelProxyParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(versionId, typeof(System.Nullable<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						var result = (Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.ParamMenu>) this.CallMethod(typeof(Lanlavik.Compta.Common.ApplicationParametree.Administrer.IMenuAdministrationService), "ObtenirParametrageMenu", menuId_SingleChannelProxyParameter, listePerimetre_SingleChannelProxyParameter, perimetreVersionId_SingleChannelProxyParameter, versionId_SingleChannelProxyParameter);
						return result;
					}
					catch (System.Exception ___exception)
					{
						if (this.OnExceptionCall(___exception, l))
						{
							l++;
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
				this.AfterCall("ObtenirParametrageMenu");
			}
		}

		#endregion WCF inner interface (Method refactoring)
	}
	
	#endregion
	
	#region Proxy IFiltreAutoInstanciationService type
	
	/// <summary>
	/// Exposes the WCF-facing IFiltreAutoInstanciationServiceDynamic_ForWCF contract as
	/// IFiltreAutoInstanciationService and IFiltreService&lt;FiltreAutoInstanciation&gt;,
	/// forwarding each call unchanged to InnerInterface inside the retry pattern.
	/// </summary>
	public class FiltreAutoInstanciationServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.Compta.Common.ApplicationParametree.Administrer.IFiltreAutoInstanciationServiceDynamic_ForWCF>, Lanlavik.Compta.Common.ApplicationParametree.Administrer.IFiltreAutoInstanciationService, Lanlavik.Compta.Common.ApplicationParametree.Commun.IFiltreService<Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreAutoInstanciation>
	{
		#region WCF inner interface (Method refactoring)
		
		/// <summary>
		/// The endpoint configuration name and WCF configuration file are handed to
		/// ServiceProxyBase, which builds the inner channel; the adapter adds no setup of its own.
		/// </summary>
		public FiltreAutoInstanciationServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider)
		:base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{ }

		
		/// <summary>
		/// Returns whatever the inner channel returns, null included, without checking or copying
		/// it.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreAutoInstanciation> ObtenirDernierFiltre(string ecranId, string utilisateurId)
		{
			this.BeforeCall("ObtenirDernierFiltre");
			try
			{
				int m = 0;
				while (true)
				{
					try
					{
						// InnerInterface is read on every attempt, so a retry uses whatever inner
						// instance the base exposes at that moment.
						var result = this.InnerInterface.ObtenirDernierFiltre(ecranId, utilisateurId);
						return result;
					}
					catch (System.Exception ___exception)
					{
						// Any exception from the inner call, channel faults included, goes to
						// OnExceptionCall with this method's own counter.
						if (this.OnExceptionCall(___exception, m))
						{
							m++;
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
				this.AfterCall("ObtenirDernierFiltre");
			}
		}

		/// <summary>
		/// Same forwarding as ObtenirDernierFiltre, passing the filter object through as given.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerFiltre(string ecranId, string utilisateurId, Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreAutoInstanciation filtre)
		{
			this.BeforeCall("EnregistrerFiltre");
			try
			{
				int n = 0;
				while (true)
				{
					try
					{
						// The filter reference is handed on as is; each retry passes the same
						// reference.
						var result = this.InnerInterface.EnregistrerFiltre(ecranId, utilisateurId, filtre);
						return result;
					}
					catch (System.Exception ___exception)
					{
						if (this.OnExceptionCall(___exception, n))
						{
							n++;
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
				this.AfterCall("EnregistrerFiltre");
			}
		}

		#endregion WCF inner interface (Method refactoring)
	}
	
	#endregion
	
	#region Proxy IFiltreAutoInstanciationService_Proxy_Adapter type
	
	/// <summary>
	/// Works in the opposite direction to the adapter above: it implements the WCF-facing contract
	/// and forwards to an IFiltreAutoInstanciationService held by StandardServiceStubBase.
	/// </summary>
	public class FiltreAutoInstanciationService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.Common.ApplicationParametree.Administrer.IFiltreAutoInstanciationService>, Lanlavik.Compta.Common.ApplicationParametree.Administrer.IFiltreAutoInstanciationServiceDynamic_ForWCF
	{
		#region WCF inner interface (Method refactoring)

		/// <summary>
		/// Serves a WCF request by delegating to the wrapped service implementation within the
		/// retry pattern.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreAutoInstanciation> ObtenirDernierFiltre(string ecranId, string utilisateurId)
		{
			this.BeforeCall("ObtenirDernierFiltre");
			try
			{
				int o = 0;
				while (true)
				{
					try
					{
						// InnerInterface is cast to IFiltreService<FiltreAutoInstanciation> before
						// the call; if the wrapped object does not implement it, the
						// InvalidCastException is raised inside the try and handled like any other
						// failure.
						var result = ((Lanlavik.Compta.Common.ApplicationParametree.Commun.IFiltreService<Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreAutoInstanciation>)this.InnerInterface).ObtenirDernierFiltre(ecranId, utilisateurId);
						return result;
					}
					catch (System.Exception ___exception)
					{
						if (this.OnExceptionCall(___exception, o))
						{
							o++;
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
				this.AfterCall("ObtenirDernierFiltre");
			}
		}

		/// <summary>
		/// Mirrors ObtenirDernierFiltre, forwarding the save request with the same cast.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerFiltre(string ecranId, string utilisateurId, Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreAutoInstanciation filtre)
		{
			this.BeforeCall("EnregistrerFiltre");
			try
			{
				int p = 0;
				while (true)
				{
					try
					{
						// The cast is repeated on each attempt rather than cached, so a retry sees
						// the current InnerInterface.
						var result = ((Lanlavik.Compta.Common.ApplicationParametree.Commun.IFiltreService<Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreAutoInstanciation>)this.InnerInterface).EnregistrerFiltre(ecranId, utilisateurId, filtre);
						return result;
					}
					catch (System.Exception ___exception)
					{
						if (this.OnExceptionCall(___exception, p))
						{
							p++;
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
				this.AfterCall("EnregistrerFiltre");
			}
		}

		#endregion WCF inner interface (Method refactoring)
    }
	
	#endregion

	#region Proxy IFiltreAutoInstanciationService_Proxy type
	
	/// <summary>
	/// SingleChannel counterpart of the filter service: instead of a typed inner channel, it
	/// encodes each call as a method name plus wrapped parameters for CallMethod.
	/// </summary>
	public class IFiltreAutoInstanciationService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.Common.ApplicationParametree.Administrer.IFiltreAutoInstanciationService
	{
		#region WCF inner interface (Method refactoring)
		
		/// <summary>
		/// Built like IMenuAdministrationService_Proxy, with caller, service provider and client
		/// context passed straight to the base.
		/// </summary>
		public IFiltreAutoInstanciationService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext)
		:base(caller, serviceProvider, clientContext)
		{
		}

		/// <summary>
		/// Both identifiers are wrapped with typeof(String), so a null ecranId or utilisateurId is
		/// still sent with its declared type.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreAutoInstanciation> ObtenirDernierFiltre(string ecranId, string utilisateurId)
		{
			this.BeforeCall("ObtenirDernierFiltre");
			try
			{
				int q = 0;
				while (true)
				{
					try
					{
						// The wrappers are created in the same order as the interface parameters;
						// CallMethod receives them in that order after the name.
						Lanlavik.ServiceModel.SingleChannelCallParameter ecranId_SingleChannelProxyParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(ecranId, typeof(String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						Lanlavik.ServiceModel.SingleChannelCallParameter utilisateurId_SingleChannelProxyParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(utilisateurId, typeof(String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						// Dispatch uses typeof(IFiltreAutoInstanciationService), not
						// IFiltreService<FiltreAutoInstanciation>, so the name is looked up on
						// that interface type.
						var result = (Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreAutoInstanciation>) this.CallMethod(typeof(Lanlavik.Compta.Common.ApplicationParametree.Administrer.IFiltreAutoInstanciationService), "ObtenirDernierFiltre", ecranId_SingleChannelProxyParameter, utilisateurId_SingleChannelProxyParameter);
						return result;
					}
					catch (System.Exception ___exception)
					{
						if (this.OnExceptionCall(___exception, q))
						{
							q++;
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
				this.AfterCall("ObtenirDernierFiltre");
			}
		}

		/// <summary>
		/// Three In parameters; the response is a plain BusinessResult with no payload.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult EnregistrerFiltre(string ecranId, string utilisateurId, Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreAutoInstanciation filtre)
		{
			this.BeforeCall("EnregistrerFiltre");
			try
			{
				int r = 0;
				while (true)
				{
					try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter ecranId_SingleChannelProxyParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(ecranId, typeof(String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						Lanlavik.ServiceModel.SingleChannelCallParameter utilisateurId_SingleChannelProxyParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(utilisateurId, typeof(String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						// The filter is wrapped with its declared class type rather than its
						// runtime type.
						Lanlavik.ServiceModel.SingleChannelCallParameter filtre_SingleChannelProxyParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(filtre, typeof(Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreAutoInstanciation), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
						var result = (Lanlavik.Data.BusinessResult) this.CallMethod(typeof(Lanlavik.Compta.Common.ApplicationParametree.Administrer.IFiltreAutoInstanciationService), "EnregistrerFiltre", ecranId_SingleChannelProxyParameter, utilisateurId_SingleChannelProxyParameter, filtre_SingleChannelProxyParameter);
						return result;
					}
					catch (System.Exception ___exception)
					{
						// The counter r is local to this call, so earlier failures of other
						// methods do not affect the count OnExceptionCall sees here.
						if (this.OnExceptionCall(___exception, r))
						{
							r++;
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
				// Pairs with the BeforeCall above it for every exit path of this method.
				this.AfterCall("EnregistrerFiltre");
			}
		}

		#endregion WCF inner interface (Method refactoring)
	}
		
	#endregion
}

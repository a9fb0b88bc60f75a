/*
 * Exposes the rights-parameter read ObtenirParametrageDroits through three wrappers. The first
 * presents ILienISAEDIServiceV1 over an ILienISAEDIServiceV1Dynamic_ForWCF inner interface, and
 * the second presents the ForWCF interface over an ILienISAEDIServiceV1. The third is a proxy that
 * sends the call by interface type and method name through a single-channel caller. All three
 * bracket the call with BeforeCall and AfterCall, and they repeat it for as long as
 * OnExceptionCall returns true; it receives the exception and the number of failures so far. The
 * directive turns off warning 1591 (missing XML comment on a public member) until the restore
 * after the namespace.
 */
#pragma warning disable 1591
namespace Lanlavik.GI.External.EIC
{
	
	
	/// <summary>
	/// Keeps no state of its own, and each call goes to the InnerInterface held by
	/// ServiceProxyBase, so callers typed on ILienISAEDIServiceV1 reach the ForWCF side.
	/// </summary>
	public class LienISAEDIServiceV1Dynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<ILienISAEDIServiceV1Dynamic_ForWCF>, ILienISAEDIServiceV1 {
		
		public LienISAEDIServiceV1Dynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
				base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
		}
		
		/// <summary>
		/// ObtenirParametrageDroits
		///	Objectif : on permet de charger les param√®tres de droit des utilisateurs qui seront en base
		///</summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<BellatroDroitsV1> ObtenirParametrageDroits(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context) {
			// BeforeCall sits outside the try, so if it throws, AfterCall is not run for this
			// call.
			this.BeforeCall("ObtenirParametrageDroits");
			int flag = 0;
			Lanlavik.Data.SimpleBusinessResultV2<BellatroDroitsV1> retour;
			try {
				while (true) {
					try {
						retour = this.InnerInterface.ObtenirParametrageDroits(context);
						break;
					}
					catch (System.Exception exception) {
						// A true answer sends control back round the while loop. For example, a
						// first failure is reported with 0 and a second with 1; if the third,
						// reported with 2, gets false, the exception leaves the method.
						if (this.OnExceptionCall(exception, flag)) {
							flag = (flag + 1);
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				// Runs once per call, after the last attempt, whether that attempt returned or
				// threw, however many retries came before.
				this.AfterCall("ObtenirParametrageDroits");
			}
			return retour;
		}
	}
	
	/// <summary>
	/// Works in the reverse direction: it wraps an ILienISAEDIServiceV1 from
	/// StandardServiceStubBase and exposes it as ILienISAEDIServiceV1Dynamic_ForWCF. With no
	/// constructor declared, it has only the default one.
	/// </summary>
	public class LienISAEDIServiceV1_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<ILienISAEDIServiceV1>, ILienISAEDIServiceV1Dynamic_ForWCF {
		
		/// <summary>
		/// ObtenirParametrageDroits
		///	Objectif : on permet de charger les param√®tres de droit des utilisateurs qui seront en base
		///</summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<BellatroDroitsV1> ObtenirParametrageDroits(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context) {
			this.BeforeCall("ObtenirParametrageDroits");
			int flag = 0;
			Lanlavik.Data.SimpleBusinessResultV2<BellatroDroitsV1> retour;
			try {
				while (true) {
					try {
						retour = this.InnerInterface.ObtenirParametrageDroits(context);
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, flag)) {
							flag = (flag + 1);
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("ObtenirParametrageDroits");
			}
			return retour;
		}
	}
	
	public class ILienISAEDIServiceV1_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, ILienISAEDIServiceV1 {
		
		public ILienISAEDIServiceV1_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
				base(caller, serviceProvider, clientContext) {
		}
		
		/// <summary>
		/// ObtenirParametrageDroits
		///	Objectif : on permet de charger les param√®tres de droit des utilisateurs qui seront en base
		///</summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<BellatroDroitsV1> ObtenirParametrageDroits(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context) {
			this.BeforeCall("ObtenirParametrageDroits");
			int flag = 0;
			Lanlavik.Data.SimpleBusinessResultV2<BellatroDroitsV1> retour;
			try {
				while (true) {
					try {
						// Built again on every attempt. The type comes from typeof, not from the
						// value, so it stays ExternalContextV1 even when context is null.
						Lanlavik.ServiceModel.SingleChannelCallParameter contextParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The cast is inside the try, so a result of an unexpected type raises an
						// InvalidCastException that goes through the same retry decision as a
						// failed call.
						retour = ((Lanlavik.Data.SimpleBusinessResultV2<BellatroDroitsV1>)(this.CallMethod(typeof(ILienISAEDIServiceV1), "ObtenirParametrageDroits", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
									contextParam})));
						break;
					}
					catch (System.Exception exception) {
						if (this.OnExceptionCall(exception, flag)) {
							flag = (flag + 1);
						}
						else {
							throw;
						}
					}
				}
			}
			finally {
				this.AfterCall("ObtenirParametrageDroits");
			}
			return retour;
		}
	}
}
#pragma warning restore 1591

/*
 * Gives callers the sites service in two versions, using the same three-wrapper pattern as the
 * rights service. For V1, one adapter forwards ISitesServiceV1 calls to an inner
 * ISitesServiceV1Dynamic_ForWCF, another adapter does the reverse, and a proxy calls the service
 * through CallMethod with the method name and wrapped arguments. V2 is reached through
 * SitesServiceV2Dynamic_ForWCF_Adapter, which returns SiteV2 items and adds EnregistreListeSites
 * to save a list. Every member calls BeforeCall, repeats the call while OnExceptionCall returns
 * true, and calls AfterCall in finally.
 */
#pragma warning disable


namespace Lanlavik.GI.External.GestionInterne.Parametres.Sites
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.ComponentModel;
	using global::System.Linq;
	using global::System.Runtime.Serialization;
	using global::System.ServiceModel;
	using global::System.ServiceModel.Channels;
	using global::Lanlavik.Data;
	using global::Lanlavik.GI.External.GestionInterne.Parametres.Sites;
	using global::Lanlavik.ServiceModel;
	using global::Lanlavik.ServiceModel.Framework;
	using global::Lanlavik.ServiceModel.Runtime.Proxies;
	using global::Lanlavik.Progiciel.ServiceModel;
	
	/// <summary>
	/// <para>
	/// <see cref="ISitesServiceV1"/> (V1) :  Service de gestion des sites
	/// </para>
	/// <para>
	/// <see cref="SitesServiceV1Dynamic_ForWCF_Adapter"/> (V1Dynamic_ForWCF) :  Adaptateur <see cref="ISitesServiceV1Dynamic_ForWCF"/> exposant <see cref="ISitesServiceV1"/> sous fonction delegate
	/// </para>

	/// <para>
	/// <see cref="SitesServiceV1_Adapter"/> : Adaptateur <see cref="ISitesServiceV1"/> sur <see cref="ISitesServiceV1Dynamic_ForWCF"/>
	/// </para>

	/// <para>
	/// <see cref="ISitesServiceV1_Proxy"/> : Proxy <see cref="ISitesServiceV1"/> invoquant directement le service sans utilisation de WCF
	/// </para>

	/// <para>
	/// <see cref="ISitesServiceV2"/> (V2) :  Service de gestion des sites
	/// </para>
	/// <para>
	/// <see cref="SitesServiceV2Dynamic_ForWCF_Adapter"/> (V2Dynamic_ForWCF) :  Adaptateur <see cref="ISitesServiceV2Dynamic_ForWCF"/> exposant <see cref="ISitesServiceV2"/> sous fonction delegate
	/// </para>
	/// </summary>
	#region Service Interfaces
	#region Standard Service V1
	public class SitesServiceV1Dynamic_ForWCF_Adapter : ServiceProxyBase<ISitesServiceV1Dynamic_ForWCF>, ISitesServiceV1 {
		/// <summary>
		/// Passes its configuration arguments straight to ServiceProxyBase and keeps no state of
		/// its own.
		/// </summary>
		public SitesServiceV1Dynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {}
		#region member SimpleBusinessResultV2<List<SiteV1>> LireListeSites(ExternalContextV1 context)
		/// <summary>
		/// Lit la liste des sites
		/// </summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<SiteV1>> LireListeSites(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context) {
			// The counter below starts at 0 for each call, so retries are never carried over from
			// one call to the next.
			BeforeCall("LireListeSites");
			try{
				int RemainingRetries = 0;
				while(true){
					try{
						// Returns the SiteV1 list result exactly as the inner interface produced
						// it.
						return InnerInterface.LireListeSites(context);
					}catch(System.Exception firstException){
						if(OnExceptionCall(firstException, RemainingRetries)){
							RemainingRetries++;
						}else{
							throw ;
						}
					}
				}
			}finally{
				AfterCall("LireListeSites");
			}
		}
		#endregion						// member SimpleBusinessResultV2<List<SiteV1>> LireListeSites(ExternalContextV1 context)
	}
	#endregion

	#region Adapter
	/// <summary>
	/// Exposes an ISitesServiceV1 implementation, held by StandardServiceStubBase as
	/// InnerInterface, under the WCF-side interface.
	/// </summary>
	public class SitesServiceV1_Adapter : StandardServiceStubBase<ISitesServiceV1>, ISitesServiceV1Dynamic_ForWCF {
		#region member SimpleBusinessResultV2<List<SiteV1>> LireListeSites(ExternalContextV1 context)
		/// <summary>
		/// Lit la liste des sites
		/// </summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<SiteV1>> LireListeSites(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context) {
			BeforeCall("LireListeSites");
			try{
				int RemainingRetries = 0;
				while(true){
					try{
						// A failure here is retried or rethrown according to OnExceptionCall, just
						// as in the forwarding adapter.
						return InnerInterface.LireListeSites(context);
					}catch(System.Exception firstException){
						if(OnExceptionCall(firstException, RemainingRetries)){
							RemainingRetries++;
						}else{
							throw ;
						}
					}
				}
			}finally{
				AfterCall("LireListeSites");
			}
		}
		#endregion						// member SimpleBusinessResultV2<List<SiteV1>> LireListeSites(ExternalContextV1 context)
	}
	#endregion

	#region Proxies
	public class ISitesServiceV1_Proxy : SingleChannelProxyBase, ISitesServiceV1 {
		/// <summary>
		/// Builds on SingleChannelProxyBase, so calls are routed through the given
		/// SingleChannelCaller rather than an inner interface.
		/// </summary>
		public ISitesServiceV1_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext) {}
		#region member SimpleBusinessResultV2<List<SiteV1>> LireListeSites(ExternalContextV1 context)
		/// <summary>
		/// Lit la liste des sites
		/// </summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<SiteV1>> LireListeSites(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context) {
			BeforeCall("LireListeSites");
			try{
				int RemainingRetries = 0;
				while(true){
					try{
						// The context is wrapped with its declared type, so the call can be made
						// even when the value is null.
						SingleChannelCallParameter _context = new SingleChannelCallParameter((object)context, typeof(Lanlavik.Progiciel.ServiceModel.ExternalContextV1));
				// The name must match ISitesServiceV1.LireListeSites, and the cast must match that
				// member's SiteV1 result type. A cast failure is handled by the same retry logic
				// as any other exception.
				return (Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<SiteV1>>) CallMethod(typeof(ISitesServiceV1), "LireListeSites", new SingleChannelCallParameter[]{_context});
					}catch(System.Exception firstException){
						if(OnExceptionCall(firstException, RemainingRetries)){
							RemainingRetries++;
						}else{
							throw ;
						}
					}
				}
			}finally{
				AfterCall("LireListeSites");
			}
		}
		#endregion						// member SimpleBusinessResultV2<List<SiteV1>> LireListeSites(ExternalContextV1 context)
	}
	#endregion

	#region Standard Service V2
	/// <summary>
	/// Mirrors the V1 forwarding adapter but works with SiteV2 items.
	/// </summary>
	public class SitesServiceV2Dynamic_ForWCF_Adapter : ServiceProxyBase<ISitesServiceV2Dynamic_ForWCF>, ISitesServiceV2 {
		public SitesServiceV2Dynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {}
		#region member SimpleBusinessResultV2<List<SiteV2>> LireListeSites(ExternalContextV1 context)
		/// <summary>
		/// Lit la liste des sites
		/// </summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<SiteV2>> LireListeSites(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context) {
			BeforeCall("LireListeSites");
			try{
				int RemainingRetries = 0;
				while(true){
					try{
						// Returns the SiteV2 list result unchanged.
						return InnerInterface.LireListeSites(context);
					}catch(System.Exception firstException){
						if(OnExceptionCall(firstException, RemainingRetries)){
							RemainingRetries++;
						}else{
							throw ;
						}
					}
				}
			}finally{
				AfterCall("LireListeSites");
			}
		}
		#endregion						// member SimpleBusinessResultV2<List<SiteV2>> LireListeSites(ExternalContextV1 context)
		#region member SimpleBusinessResultV2 EnregistreListeSites(ExternalContextV1 contexte, List<SiteV2> listeSiteV2)
		/// <summary>
		/// Enregistre une liste des sites
		/// </summary>
		public virtual Lanlavik.Data.SimpleBusinessResultV2 EnregistreListeSites(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte,System.Collections.Generic.List<SiteV2> listeSiteV2) {
			// The save is retried under the same OnExceptionCall rule as the read. A retried
			// attempt sends the same request again.
			BeforeCall("EnregistreListeSites");
			try{
				int RemainingRetries = 0;
				while(true){
					try{
						// Passes contexte and the same listeSiteV2 reference on every attempt.
						return InnerInterface.EnregistreListeSites(contexte,listeSiteV2);
					}catch(System.Exception firstException){
						if(OnExceptionCall(firstException, RemainingRetries)){
							RemainingRetries++;
						}else{
							throw ;
						}
					}
				}
			}finally{
				// Runs once when the save either returns or rethrows.
				AfterCall("EnregistreListeSites");
			}
		}
		#endregion						// member SimpleBusinessResultV2 EnregistreListeSites(ExternalContextV1 contexte, List<SiteV2> listeSiteV2)
	}
	#endregion
	#endregion
}

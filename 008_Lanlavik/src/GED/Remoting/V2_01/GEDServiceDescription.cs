/*
 * Declares the public reference descriptions through which callers obtain the GED remoting
 * services: common, settings, production, and the UI-update variants of settings and production.
 * Each reference is bound to a private remoting service description that pairs its interface with
 * the manager from GEDManagerDescription in the same namespace. The binding happens in the static
 * constructor, which runs before any member is first accessed, so callers never see an unbound
 * reference. All five services share that single manager description.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Runtime.Remoting;

namespace Lanlavik.GED.Remoting.V2_01
{
	/// <summary>
	///	Descripteur du service Remoting de l'application GED.
	/// </summary>
	public static class GEDServiceDescription
	{
		#region Déclarations

		/// <summary>
		///	Service de gestion de la commun.
		/// </summary>
		public static readonly RefObjectDescription<ICommunRemotingService> CommunDescription = new RefObjectDescription<ICommunRemotingService>();

		/// <summary>
		///	Service de gestion du paramétrage.
		/// </summary>
		public static readonly RefObjectDescription<IParametrageRemotingService> ParametrageDescription = new RefObjectDescription<IParametrageRemotingService>();

		/// <summary>
		///	Service de gestion de la production.
		/// </summary>
		public static readonly RefObjectDescription<IProductionRemotingService> ProductionDescription = new RefObjectDescription<IProductionRemotingService>();

		/// <summary>
		///	Service de gestion du paramétrage avec gestion des mises à jour UI.
		/// </summary>
		public static readonly RefObjectDescription<IParametrageRemotingUIService> ParametrageUIDescription = new RefObjectDescription<IParametrageRemotingUIService>();

		/// <summary>
		///	Service de gestion de la production avec gestion des mises à jour UI.
		/// </summary>
		public static readonly RefObjectDescription<IProductionRemotingUIService> ProductionUIDescription = new RefObjectDescription<IProductionRemotingUIService>();

		/// <summary>
		/// Each private description pairs one service interface with the shared manager description
		/// and uses ObjectScope.Context.
		/// </summary>
		private static readonly RemotingServiceDescription<RemotingManager, ICommunRemotingService> CommunRemotingServiceDescription = new RemotingServiceDescription<RemotingManager, ICommunRemotingService>
																														(ObjectScope.Context, GEDManagerDescription.RemotingManagerDescription);

		private static readonly RemotingServiceDescription<RemotingManager, IParametrageRemotingService> ParametrageRemotingServiceDescription = new RemotingServiceDescription<RemotingManager, IParametrageRemotingService>
																																				(ObjectScope.Context, GEDManagerDescription.RemotingManagerDescription);

		private static readonly RemotingServiceDescription<RemotingManager, IProductionRemotingService> ProductionRemotingServiceDescription = new RemotingServiceDescription<RemotingManager, IProductionRemotingService>
																																			(ObjectScope.Context, GEDManagerDescription.RemotingManagerDescription);

		/// <summary>
		/// The UI-update variants are hosted by the same manager as the plain services; only the
		/// interface differs.
		/// </summary>
		private static readonly RemotingServiceDescription<RemotingManager, IParametrageRemotingUIService> ParametrageRemotingUIServiceDescription = new RemotingServiceDescription<RemotingManager, IParametrageRemotingUIService>
																																				  (ObjectScope.Context, GEDManagerDescription.RemotingManagerDescription);

		private static readonly RemotingServiceDescription<RemotingManager, IProductionRemotingUIService> ProductionRemotingUIServiceDescription = new RemotingServiceDescription<RemotingManager, IProductionRemotingUIService>
																																			  (ObjectScope.Context, GEDManagerDescription.RemotingManagerDescription);
		#endregion

		#region Constructeurs

		/// <summary>
		/// Static field initializers run before this constructor, so every private description
		/// already exists when TranslateFor links it to its public reference.
		/// </summary>
		static GEDServiceDescription()
		{
			CommunDescription.TranslateFor(CommunRemotingServiceDescription);
			ParametrageDescription.TranslateFor(ParametrageRemotingServiceDescription);
			ProductionDescription.TranslateFor(ProductionRemotingServiceDescription);
			ParametrageUIDescription.TranslateFor(ParametrageRemotingUIServiceDescription);
			ProductionUIDescription.TranslateFor(ProductionRemotingUIServiceDescription);
		}

		#endregion
	}
}

/*
 * Declares public reference descriptions for the common, settings and production GED remoting
 * services, without UI-update variants. Each reference is bound to a context-scoped service
 * description on the manager from GEDManagerDescription in this namespace.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Runtime.Remoting;

namespace Lanlavik.GED.Remoting.V2_20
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

		private static readonly RemotingServiceDescription<RemotingManager, ICommunRemotingService> CommunRemotingServiceDescription = new RemotingServiceDescription<RemotingManager, ICommunRemotingService>
																														(ObjectScope.Context, GEDManagerDescription.RemotingManagerDescription);

		private static readonly RemotingServiceDescription<RemotingManager, IParametrageRemotingService> ParametrageRemotingServiceDescription = new RemotingServiceDescription<RemotingManager, IParametrageRemotingService>
																																				(ObjectScope.Context, GEDManagerDescription.RemotingManagerDescription);

		private static readonly RemotingServiceDescription<RemotingManager, IProductionRemotingService> ProductionRemotingServiceDescription = new RemotingServiceDescription<RemotingManager, IProductionRemotingService>
																																			(ObjectScope.Context, GEDManagerDescription.RemotingManagerDescription);

		#endregion

		#region Constructeurs

		/// <summary>
		/// Runs after the private descriptions are initialized and before any member is first used,
		/// so each reference is bound to its remoting description before a caller can read it.
		/// </summary>
		static GEDServiceDescription()
		{
			CommunDescription.TranslateFor(CommunRemotingServiceDescription);
			ParametrageDescription.TranslateFor(ParametrageRemotingServiceDescription);
			ProductionDescription.TranslateFor(ProductionRemotingServiceDescription);
		}

		#endregion
	}
}

using Lanlavik.ComponentModel;
using Lanlavik.Runtime.Remoting;

namespace Lanlavik.GED.Remoting.V2_20
{
	/// <summary>
	///	Descripteur du manager Remoting de l'application GED.
	/// </summary>
	/// <remarks>
	/// Ce descripteur contient notamment les informations de configuration du manager,
	/// telles que le nom du manager Remoting, le nom de sa classe et son endroit de
	/// déploiement.
	/// </remarks>
	public static class GEDManagerDescription
	{
		#region Déclarations
		
		/// <summary>
		/// Public description of the GED remoting manager; it becomes usable only once the static
		/// constructor has translated it onto the internal remoting description below.
		/// </summary>
		public static readonly RefObjectDescription<IRemotingManager> ManagerDescription = new RefObjectDescription<IRemotingManager>();

		private const string AssemblyName = "GD.Application.RemotingServices.dll";
		
		private const string FriendlyName = "RemotingGED";
		private const string TypeName = "Lanlavik.GED.Application.Remoting.GDRemotingApplication";

		/// <summary>
		/// Shared by every service descriptor in this namespace, so all services resolve through
		/// this single manager.
		/// </summary>
		internal static readonly RemotingManagerDescription<RemotingManager> RemotingManagerDescription = new RemotingManagerDescription<RemotingManager>
																		(friendlyName: FriendlyName,
																		assemblyName: AssemblyName,
																		typeName: TypeName);
		
		#endregion
		
		#region Constructeurs
		
		static GEDManagerDescription()
		{
			// Runs on first access to the class, so ManagerDescription is always bound before any
			// caller can reach it.
			ManagerDescription.TranslateFor(RemotingManagerDescription);
		}

		#endregion
	}
}

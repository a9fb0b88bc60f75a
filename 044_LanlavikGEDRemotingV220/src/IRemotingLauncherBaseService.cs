using Lanlavik.GED.Remoting.V2_20.Internal;
using Lanlavik.Runtime.Remoting;

namespace Lanlavik.GED.Remoting.V2_20
{
	#region INTERFACE

	/// <summary>
	/// Interface des services d'application executable.
	/// </summary>
	internal interface IRemotingLauncherBaseService : IRemotingServiceBase
	{
		#region Public Methods

		/// <summary>
		/// Méthode d'authentification.
		/// </summary>
		/// <param name="remotingBR">Objet <see cref="RemotingBusinessResult"/> de renvoi.</param>
		/// <returns>Retourne <c>true</c> si authentifié</returns>
		bool Authenticate(out RemotingBusinessResult remotingBR);

		/// <summary>
		/// Exécute l'action.
		/// </summary>
		/// <returns>Retourne <c>true</c> si succès.</returns>
		bool Execute();

		/// <summary>
		/// Méthode permettant d'afficher l'aide.
		/// </summary>
		void ShowHelp();

		#endregion
	}

	#endregion INTERFACE
}

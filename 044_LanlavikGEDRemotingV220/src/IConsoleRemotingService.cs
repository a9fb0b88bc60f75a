using Lanlavik.GED.Remoting.V2_20.Internal;
using Lanlavik.Runtime.Remoting;

namespace Lanlavik.GED.Remoting.V2_20
{
    #region INTERFACE

    /// <summary>
    /// Interface du service d'application console.
    /// </summary>
    internal interface IConsoleRemotingService : IRemotingLauncherBaseService, IRemotingServiceBase
	{
		#region Public Methods

		/// <summary>
		/// Méthode d'initialisation du <see cref="IRemotingWriter"/> permettant de loguer.
		/// </summary>
		/// <param name="logWriter">Objet permettant de loguer.</param>
		void InitializeLogWriter(IRemotingWriter logWriter);

		#endregion
	}

	#endregion INTERFACE
}

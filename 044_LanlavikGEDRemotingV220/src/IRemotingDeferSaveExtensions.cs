using Lanlavik.GED.Remoting.V2_20.Internal;
using Lanlavik.Runtime.Remoting;
using System;

namespace Lanlavik.GED.Remoting.V2_20
{
	/// <summary>
	/// Classe d'extension de la classe <see cref="IRemotingDeferSave"/>.
	/// </summary>
	public static class IRemotingDeferSaveExtensions
    {	
		/// <summary>
		/// Méthode permettant de différer les enregistrements.
		/// On utilise this IDisposable de la manière suivante :
		/// using (deferRemotingService.DeferSave())
        /// {
        ///     Appel d'opérations de maintenance (insert, update) sur des objets métier.
        /// }
        /// C'est la fermeture de l'accolade qui influence le moment où les enregistrements sont execuétes (au début de la fin).
		/// </summary>
		/// <param name="remotingSetvice">Objet de service à manipuler.</param>
		/// <param name="remotingBR">Business result retourné.</param>
		/// <returns><see cref="IDisposable"/> permettant d'utiliser l'instruction using.</returns>
		public static IDisposable DeferSave(this IRemotingDeferSave remotingSetvice, out RemotingBusinessResult remotingBR)
        {
			// The check happens before remotingBR is assigned, so a null service throws and leaves
			// the out value unset.
			if (remotingSetvice == null)
			{
				throw new ArgumentNullException("remotingSetvice");
			}

			// This same result is held by the returned scope. Errors added to it before disposal
			// stop the deferred saves from being run.
			remotingBR = new RemotingBusinessResult();
			// Creating the scope switches saving off at once. Saving is switched back on only when
			// the scope is disposed.
			return new RemotingDeferSave(remotingSetvice, remotingBR);
        }
    }
}

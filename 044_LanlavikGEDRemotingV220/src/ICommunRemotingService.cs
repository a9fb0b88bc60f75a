using Lanlavik.Runtime.Remoting;
using System.Collections.Generic;

namespace Lanlavik.GED.Remoting.V2_20
{
	#region INTERFACE

	/// <summary>
	/// Interface du service commun. 
	/// </summary>
	public interface ICommunRemotingService : IRemotingServiceBase
	{
		/// <summary>
		/// Lance l'application sur un classement.
		/// </summary>
		/// <param name="classement">Classement à ouvrir.</param>
		/// <param name="remotingBR">Business result renvoyé.</param>
		/// <returns>Retourne <c>true</c> si succès, sinon <c>false</c>.</returns>
		bool LancerApplication(RemotingClassement classement, out RemotingBusinessResult remotingBR);

		/// <summary>
		/// Permet d'authentifier un utilisateur en mode interne.
		/// </summary>
		/// <param name="remotingBR">Business result renvoyé.</param>
		/// <returns>Retourne <c>true</c> si authentifié, sinon <c>false</c>.</returns>
		bool Authentifier(out RemotingBusinessResult remotingBR);

		/// <summary>
		/// Récupération de la liste des <see cref="RemotingDomaine"/>.
		/// </summary>
		/// <param name="nullableDomainId">Identifiant du domaine.</param>
		/// <param name="remotingBR">Objet remoting renvoyé.</param>
		/// <returns>Retourne la liste des <see cref="RemotingDomaine"/>.</returns>
		IEnumerable<RemotingDomaine> ChargerDomaines(int? nullableDomainId, out RemotingBusinessResult remotingBR);
	}

    #endregion
}

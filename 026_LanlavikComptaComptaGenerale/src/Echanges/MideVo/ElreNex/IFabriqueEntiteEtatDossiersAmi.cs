using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.PublicationParametrage;
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex.PublicationParametrage;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex
{
	/// <summary>
	/// Interface Fabrique des entités ElreNexEtatDossiers
	/// </summary>
	public interface IFabriqueEntiteEtatDossiersAmi
	{
		/// <summary>
		/// Méthode de fabrication ElreNexEtatDossiers
		/// </summary>
		/// <param name="dossiersActifs">Liste des dossiers actifs</param>
		/// <param name="dossiersInactifs">Liste des dossiers inactifs</param>
		/// <param name="login">Login de l'utilisateur</param>
		/// <param name="nomUtilisateur">Nom de l'utilisateur</param>
		/// <returns>Entité ElreNexEtatDossiers</returns>
		ElreNexEtatDossiers FabriquerEntite(List<Guid> dossiersActifs, List<Guid> dossiersInactifs, string login, string nomUtilisateur);
	}
}

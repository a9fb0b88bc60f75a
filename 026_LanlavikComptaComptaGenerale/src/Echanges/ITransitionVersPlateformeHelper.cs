using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
	/// <summary>
	/// Interface des helpers de transition vers la plateforme 
	/// </summary>
	public interface ITransitionVersPlateformeHelper
	{
		/// <summary>
		/// Indique à la plateforme que la transition du dossier identifié par son ID est terminée.
		/// </summary>
		/// <param name="dossierId">Identifiant du dossier à publier.</param>
		/// <param name="codeDossier">Code du dossier à publier.</param>
		BusinessResult TerminerTransitionVersPlateformeSiNecessaire(Guid dossierId, string codeDossier);
	}
}

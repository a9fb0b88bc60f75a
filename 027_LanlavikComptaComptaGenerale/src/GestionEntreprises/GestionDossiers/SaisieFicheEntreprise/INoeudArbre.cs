using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
	/// <summary>
	/// Définit un noeud d'arbre
	/// </summary>
	public interface INoeudArbre
	{
		/// <summary>
		/// Libellé du noeud d'arbre
		/// </summary>
		String Libelle { get; }

		/// <summary>
		/// Nœuds enfants
		/// </summary>
		IEnumerable<INoeudArbre> Enfants { get; }
	}
}

using System;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
	/// <summary>
	/// Type des interlocuteurs UI d'un dossier
	/// </summary>
	public enum TypeInterlocuteurUI
	{
		/// <summary>
		/// Associé
		/// </summary>
		[EnumValueDescription("Associe")]
		Associe,

		/// <summary>
		/// Participation
		/// </summary>
		[EnumValueDescription("Participation")]
		Participation,

		/// <summary>
		/// Associé : même valeur que Associe.
		/// </summary>
		Associé = Associe,

		/// <summary>
		/// Personne associée : même valeur que Associe.
		/// </summary>
		Personne = Associe,

		/// <summary>
		/// Filiale : même valeur que Participation.
		/// </summary>
		Filiale = Participation,

		/// <summary>
		/// Coordonnées des filiales : même valeur que Participation (le bloc-notes d'une filiale est celui de sa participation).
		/// </summary>
		CoordonneesFiliales = Participation,
	}
}

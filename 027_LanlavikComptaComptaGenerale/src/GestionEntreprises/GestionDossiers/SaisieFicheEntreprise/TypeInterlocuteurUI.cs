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
	}
}

using System;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportTraitementsMAJ;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules
{
	/// <summary>
	/// Règles IHM de la consultation des traitements MAJ.
	/// </summary>
	public static class ConsultationRapportTraitementsMAJUIRules
	{
		/// <summary>
		/// Donner le filtre fichier traitements MAJ dans les filtres de recherche.
		/// </summary>
		/// <returns>Nouveau filtre des traitements MAJ.</returns>
		public static FiltreFichierTraitementsMAJ DonnerFiltreFichierTraitementsMAJParDefaut()
		{
			// The default covers the last year up to now. DateTime.Now is read twice, so the two
			// bounds can differ by a few ticks beyond exactly one year.
			return new FiltreFichierTraitementsMAJ()
			{
				DateTraitementDebut = DateTime.Now.AddYears(-1),
				DateTraitementFin = DateTime.Now,
				NomFichier = string.Empty,
			};
		}
	}
}

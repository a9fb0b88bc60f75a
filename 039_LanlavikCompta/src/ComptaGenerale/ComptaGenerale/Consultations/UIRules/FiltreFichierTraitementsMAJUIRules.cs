using System;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportTraitementsMAJ;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules
{
	/// <summary>
	/// Les règles d'IHM du filtre des fichiers de traitements MAJ.
	/// </summary>
	public static class FiltreFichierTraitementsMAJUIRules
	{
		/// <summary>
		/// Obtenir le résultat pour savoir si le filtre est valide.
		/// </summary>
		/// <returns>La réponse est-ce que le filtre est valide.</returns>
		public static BusinessResult EstFiltreValide(FiltreFichierTraitementsMAJ filtre)
		{
			// With no error added, the returned result reports a valid filter.
			BusinessResult result = new BusinessResult<bool>();

			// The dates are compared only when both bounds are set; an open-ended range is
			// accepted.
			if (filtre.DateTraitementDebut != null)
			{
				if (filtre.DateTraitementFin != null)
				{
					// Equal dates are accepted; only a start later than the end is rejected, and
					// the error is attached to DateTraitementFin.
					if (filtre.DateTraitementDebut.Value.CompareTo(filtre.DateTraitementFin) > 0)
					{
						result.AddError<DateTime?>(() => filtre.DateTraitementFin, COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Consultations.RapportTraitementsMAJ.Erreurs.DatesIncorrectes");
					}
				}
			}
			return result;
		}
	}
}

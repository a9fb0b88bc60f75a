using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Listes
{
	/// <summary>
	/// Le Lookup pour le grand livre du filtre des classes d'écriture.
	/// </summary>
	public class ClasseEcriFiltreGLLookupModule : EnumLookupModule<ClasseEcriFiltreGLLookupModule, ClasseEcriture>
	{
		/// <summary>
		/// Permet de charger les valeurs.
		/// </summary>
		/// <returns>Les entités.</returns>
		protected override IEnumerable<ClasseEcriture> LoadValues()
		{
			// Only the final and simulation classes are kept for this ledger filter; every other
			// class is dropped.
			var lClasseEcritures = new List<ClasseEcriture>();
			// Keeps the order of the base enum values.
			foreach (ClasseEcriture item in base.LoadValues())
			{
				if (item == ClasseEcriture.Normale || item == ClasseEcriture.Simulation)
				{
					lClasseEcritures.Add(item);
				}
			}
			return lClasseEcritures;
		}
	}
}

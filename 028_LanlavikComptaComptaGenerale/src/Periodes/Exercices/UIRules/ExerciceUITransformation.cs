namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.UIRules
{
	/// <summary>
	/// Transformation pour les exercices pour les UI
	/// </summary>
	public static class ExerciceUITransformation
	{
		/// <summary>
		/// Transformation en objet de modification exercice depuis un exercice en cours
		/// </summary>
		/// <param name="exerciceCourant">L'exercice en cours</param>
		/// <param name="nbEcritureExerciceCourant">Le nobmre d'ecriture que possède l'exercice en cours</param>
		/// <returns>L'objet ModificationExerciceUI pré-rempli</returns>
		public static ModificationExerciceUI ExercicesVersModificationExerciceUI(Exercice exerciceCourant, int nbEcritureExerciceCourant)
		{
			// Carries the current fiscal year and its entry count into the edit screen; the count
			// is copied as given and not checked here.
			return new ModificationExerciceUI()
			{
				ExerciceN = exerciceCourant,
				NbEcritureExerciceN = nbEcritureExerciceCourant
			};
		}

		/// <summary>
		/// Transformation d'un exercice en CreationExerciceAnterieurUI
		/// </summary>
		/// <param name="exerciceCourant">Exercice courant</param>
		/// <param name="exercicePrecedentGI">Exercice précédent du GI</param>
		/// <param name="creationExerciceAnterieurUI">Création d'exercice antérieur</param>
		public static void ExerciceVersCreationExerciceAnterieurUI(Exercice exerciceCourant, Exercice exercicePrecedentGI, CreationExerciceAnterieurUI creationExerciceAnterieurUI)
		{
			// The previous year's start date is passed as null when there is no previous year; the
			// default previous year is derived from the current year's file, start date and code.
			creationExerciceAnterieurUI.ExerciceAnterieur = ExerciceRules.InitialiserExerciceAnterieurDepuisExerciceN(exerciceCourant.DossierId, exerciceCourant.DtDeb, exerciceCourant.Code, exercicePrecedentGI?.DtDeb);
			// Set after the earlier year is built so the screen holds both years; this fills the
			// object the caller passed and returns nothing.
			creationExerciceAnterieurUI.ExerciceN = exerciceCourant;
		}
	}
}

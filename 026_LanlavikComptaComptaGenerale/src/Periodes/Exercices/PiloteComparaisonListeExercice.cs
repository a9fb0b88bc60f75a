/*
 * Asks two exercice-list providers for their lists and tells whether the lists match, using the
 * injected comparer. Provider A is queried first, and provider B only when A succeeded. Errors
 * from the queries are merged into the returned result. The boolean Value is set only on success,
 * to true when the comparer returns 0.
 */
using System.Collections.Generic;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
	public class PiloteComparaisonListeExercice
	{
		/// <summary>
		/// Comparer for which a result of 0 means the two lists match.
		/// </summary>
		private readonly IComparer<List<Exercice>> _comparateur;
		private readonly IFournisseurListeExercice _fournisseurA;
		private readonly IFournisseurListeExercice _fournisseurB;

		public PiloteComparaisonListeExercice(IComparer<List<Exercice>> comparateur, IFournisseurListeExercice fournisseurA, IFournisseurListeExercice fournisseurB)
		{
			Lanlavik.Requires.NotNull(comparateur, nameof(comparateur));
			Lanlavik.Requires.NotNull(fournisseurA, nameof(fournisseurA));
			Lanlavik.Requires.NotNull(fournisseurB, nameof(fournisseurB));

			_comparateur = comparateur;
			_fournisseurA = fournisseurA;
			_fournisseurB = fournisseurB;
		}

		#region methodes privées

		/// <summary>
		/// Encapsule la logique de récupération des listes d'exercices et de gestion des erreurs.
		/// </summary>
		/// <param name="fournisseur">Le fournisseur de liste d'exercices</param>
		/// <param name="listeExercice">Un out pour stocker le résultat</param>
		/// <returns>Le BusinessResult correspondant</returns>
		private static BusinessResult ObtenirListeExercices(IFournisseurListeExercice fournisseur, out List<Exercice> listeExercice)
		{
			var brResult = fournisseur.FournirListeExercice();
			// A failed or null-valued result gives a null list, but the result itself is still
			// returned so that its errors reach the caller.
			listeExercice = (brResult.IsSuccessAndNotNull) ? brResult.Value : null;

			return brResult;
		}

		private BusinessResult ObtenirListesExercices(out List<Exercice> listeExerciceA, out List<Exercice> listeExerciceB)
		{
			var br = new BusinessResult();

			br.Merge(ObtenirListeExercices(_fournisseurA, out listeExerciceA));

			// B is not queried once A has failed.
			if (br.IsSuccess)
			{
				br.Merge(ObtenirListeExercices(_fournisseurB, out listeExerciceB));
			}
			else
			{
				// The out list must still be assigned, so it is set to null.
				listeExerciceB = null;
			}
			return br;
		}

		private bool Comparer(List<Exercice> listeExerciceA, List<Exercice> listeExerciceB)
		{
			return (_comparateur.Compare(listeExerciceA, listeExerciceB) == 0);
		}

		#endregion

		#region methodes publiques

		public BusinessResult<bool> Comparer()
		{
			var brResult = new BusinessResult<bool>();

			//Obtenir la liste des exercices.
			List<Exercice> liste_exercice_a;
			List<Exercice> liste_exercice_b;

			brResult.Merge(ObtenirListesExercices(out liste_exercice_a, out liste_exercice_b));

			// On failure Value is left unset, and the merged errors explain why.
			if (brResult.IsSuccess)
			{
				brResult.Value = Comparer(liste_exercice_a, liste_exercice_b);
			}

			return brResult;
		}
		#endregion
	}
}

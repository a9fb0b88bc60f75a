namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
	using Lanlavik.Compta.Common;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
	using Lanlavik.Data;
	using System;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>
	/// AxeRules
	/// </summary>
	public static class AxeRules
	{
		#region Axe defaut

		/// <summary>
		/// Donne le code de l'axe par défaut
		/// </summary>
		/// <returns>le code de l'axe par défaut</returns>
		public static string DonnerCodeAxeDefaut()
		{
			// The default code comes from application resources, so it can change with the
			// resource file or culture.
			return ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieParamAxeForm.CodeAxeDefaut");
		}

		/// <summary>
		/// Donne l'axe par defaut
		/// </summary>
		/// <param name="dossierId">Id de dossier</param>
		/// <param name="exerciceId">Id de l'exercice</param>
		/// <returns>l'axe par defaut</returns>
		public static Axe CreerAxeDefaut(Guid dossierId, Guid exerciceId)
		{
			string codeAxeDefaut = AxeRules.DonnerCodeAxeDefaut();
			string codeLibelleDefaut = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieParamAxeForm.LibelleAxeDefaut");
			string codeActiNonAffecteDefaut = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieParamAxeForm.CodeActiNonAffecteDefaut");

			// The default axis is first in order (Ordre 1) and can be assigned to movements; it is
			// not a structure axis.
			return new Axe()
			{
				Id = Guid.NewGuid(),
				DossierId = dossierId,
				ExerciceId = exerciceId,
				Ordre = 1,
				Code = codeAxeDefaut,
				Libelle = codeLibelleDefaut,
				CodeActiNonAffecte = codeActiNonAffecteDefaut,
				EstAffectableMvt = true,
				EstStructure = false
			};
		}

		/// <summary>
		/// Crée une Entity Key
		/// </summary>
		/// <param name="axeId">Id de l'Axe</param>
		/// <param name="exerciceId">Id de l'exercice</param>
		/// <returns>Une Entity Key</returns>
		public static EntityKey CreerEntityKey(Guid axeId, Guid exerciceId)
		{
			// Key names must match the Axe property names. An axis is identified by its Id
			// together with its exercice.
			EntityKey entityKey = new EntityKey(typeof(Axe));
			entityKey.AddValue("Id", axeId);
			entityKey.AddValue("ExerciceId", exerciceId);
			return entityKey;
		}

		/// <summary>
		/// Recherche un axe par son Id ou son code
		/// </summary>
		/// <param name="listeAxeCode">La liste des codes strings</param>
		/// <param name="listeAxe">La liste des axes</param>
		/// <returns>L'axe</returns>
		public static IEnumerable<Axe> Rechercher(List<string> listeAxeCode, IEnumerable<Axe> listeAxe)
		{
			if (listeAxeCode == null)
			{
				throw new ArgumentNullException(nameof(listeAxeCode));
			}

			if (listeAxe == null)
			{
				throw new ArgumentNullException(nameof(listeAxe));
			}

			// The filter is deferred: it runs on enumeration and sees any later changes to
			// listeAxeCode. Matching on Code is exact and case-sensitive.
			listeAxe = listeAxe.Where((a) => listeAxeCode.Contains(a.Code));
			return listeAxe;
		}

		/// <summary>
		/// Duplique l'Axe sans le CaracteristiqueAxe
		/// </summary>
		/// <param name="axeSource">L'axe source</param>
		/// <param name="dossierCibleId">l'Id du dossier</param>
		/// <param name="exerciceCibleId">l'Id de l'exercice</param>
		/// <returns>l'Axe Dupliqué</returns>
		public static Axe Dupliquer(Axe axeSource, Guid dossierCibleId, Guid exerciceCibleId)
		{
			// The copy gets a new Id and keeps the Ordre of the source axis.
			// CaracteristiqueAxe is not copied.
			return new Axe
			{
				Id = Guid.NewGuid(),
				DossierId = dossierCibleId,
				ExerciceId = exerciceCibleId,
				Code = axeSource.Code,
				CodeActiNonAffecte = axeSource.CodeActiNonAffecte,
				EstAffectableMvt = axeSource.EstAffectableMvt,
				EstStructure = axeSource.EstStructure,
				Libelle = axeSource.Libelle,
				Ordre = axeSource.Ordre,
			};
		}

		/// <summary>
		/// Ordonne une liste d'axe par ordre ascendant
		/// </summary>
		/// <param name="listeAxes">La liste d'axes</param>
		/// <returns>une liste d'axe ordonné</returns>
		public static IEnumerable<Axe> TrierListeAxe(IEnumerable<Axe> listeAxes)
		{
			// Axes with equal Ordre keep their input order, because OrderBy is a stable sort.
			return listeAxes.OrderBy((a) => a.Ordre);
		}

		/// <summary>
		/// Duplique l'Axe sans le CaracteristiqueAxe
		/// </summary>
		/// <param name="listeAxeSource">La liste des axes source</param>
		/// <param name="dossierId">l'Id du dossier</param>
		/// <param name="exerciceCibleId">l'Id de l'exercice</param>
		/// <param name="dicoCorrespIdAxe">dictionnaire de corespondances d'axes entre la source et la copie</param>
		/// <returns>l'Axe Dupliqué</returns>
		public static List<Axe> Dupliquer(List<Axe> listeAxeSource, Guid dossierId, Guid exerciceCibleId, Dictionary<Guid, Guid> dicoCorrespIdAxe)
		{
			List<Axe> newListeAxe = new List<Axe>();

			foreach (var axe in listeAxeSource)
			{
				Axe newAxe = AxeRules.Dupliquer(axe, dossierId, exerciceCibleId);
				newListeAxe.Add(newAxe);

				// Dictionary.Add throws if a source Id is already mapped, so the same source axis
				// cannot be duplicated twice into one dictionary.
				dicoCorrespIdAxe.Add(axe.Id, newAxe.Id);
			}

			return newListeAxe;
		}
		#endregion
	}
}

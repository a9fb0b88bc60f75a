using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.CFGIP.General.Production.Avoirs
{
	/// <summary>
	/// Classe du service contenant les actions de gestion des avoirs.
	/// </summary>
	/// <remarks>Le service fait le lien entre la couche application cliente et la couche d'accès aux données</remarks>
	public class AvoirService : ServiceBase, IAvoirService
	{
		///<summary>
		/// Contrôle que les avoirs spécifiés ont les opérations dont la somme des montants est égale au montant de l'avoir. 
		///</summary> 
		/// <param name="listeAvoirId">L'identifiant des avoirs à contrôler.</param>
		public static BusinessResult ControleAvoirEquilibre(List<Guid> listeAvoirId)
		{
			// Delegates directly. It reports credit notes whose operations exceed the amount or
			// total a negative sum, rather than checking strict equality.
			return AvoirDalSql.ControleAvoirEquilibre(listeAvoirId);
		}

		/// <summary>
		/// Lit toutes les colonnes des avoirs dont l'Id est fourni en paramètre.
		/// </summary>
		/// <param name="id">Id du avoir à lire</param>
		/// <returns>Le avoir</returns>
		public BusinessResult<Avoir> LireParId(Guid id)
		{
			return AvoirDalSql.LireParId(id);
		}

		/// <summary>
		/// Ajoute un nouveau avoir ou modifie un avoir existant.
		/// Un avoir est considéré existant quand il possède le même ID.
		/// </summary>
		/// <param name="avoir">Le avoir à enregistrer</param>
		/// <returns>Un <see cref="Avoir"/></returns>
		public BusinessResult<Avoir> Enregistrer(Avoir avoir)
		{
			// A null credit note is rejected here, before the data layer is reached.
			Requires.NotNull(avoir, "avoir");

			BusinessResult<Avoir> result = new BusinessResult<Avoir>();

			// Locking, the existence check and the add or update all happen inside this call.
			BusinessResult resultEnregistrer = AvoirDalSql.Enregistrer(avoir);
			result.Merge(resultEnregistrer);

			// On failure, Value stays null and the errors are carried in the result.
			if (!result.IsSuccess)
				return result;

			// On success the same instance that was passed in is returned. No values are reloaded
			// from the database.
			result.Value = avoir;
			return result;
		}

		/// <summary>
		/// Supprime un avoir à partir de son id
		/// </summary>
		/// <param name="id">avoir id</param>
		/// <returns>BusinessResult</returns>
		public BusinessResult Supprimer(Guid id)
		{
            return AvoirDalSql.Supprimer(id);
		}

		/// <summary>
		/// Méthode permettant de lire une liste d'avoirs
		/// </summary>
		/// <param name="criteres">Liste des criteres du avoir</param>
		/// <returns>Liste des avoirs trouvées</returns>
		public BusinessResult<List<Avoir>> LireListe(List<Guid> criteres)
		{
            return AvoirDalSql.LireListe(criteres);
		}

		/// <summary>
		/// Verrouille le avoir
		/// </summary>
		/// <param name="id">Id du avoir</param>
		/// <returns><see cref="BusinessResult"/></returns>
		public BusinessResult Verrouiller(Guid id)
		{
			return AvoirDalSql.Verrouiller(id);
		}
	}
}

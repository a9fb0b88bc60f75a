using System.Collections.Generic;
using System.Data;
using System.Linq;

using Lanlavik.Data;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique
{
	/// <summary>
	/// Descripteur de table d’échanges
	/// </summary>
	public abstract class DescripteurTableEchangeBasique
	{
		#region - Properties -

		/// <summary>
		/// Nom du schéma d’appartenance de la table
		/// </summary>
		public abstract string Schema { get; }

		/// <summary>
		/// Nom de la table
		/// </summary>
		public abstract string Nom { get; }

		/// <summary>
		/// Donne la liste des noms dans une présentation triée
		/// </summary>
		public abstract List<DataColumn> DonnerListeChamp();

		/// <summary>
		/// Donne la liste des clés primaires
		/// </summary>
		public abstract List<DataColumn> DonnerListeChampClePrimaire();

		#endregion

		#region - Methods -

		/// <summary>
		/// Donne la liste des noms dans une présentation.
		/// </summary>
		/// <returns>Le nom des colonnes de <see cref="DonnerListeChamp"/> <c>Names</c>.</returns>
		public List<string> DonnerListeNomChamp()
		{
			// Starts as an empty list, so the result is never null, even when the guard skips the
			// projection.
			List<string> retour = new List<string>();
			List<DataColumn> donneChamp = DonnerListeChamp();


			if (!donneChamp.IsNullOrEmpty())
			{
				// Only the column names are returned. The DataColumn objects stay with the
				// descriptor.
				retour = donneChamp.Select(c => c.ColumnName).ToList();
			}
			return retour;
		}

		/// <summary>
		/// Donne la liste des clés primaires concatenées dans une présentation.
		/// </summary>
		/// <returns>
		/// Le nom des colonnes de <see cref="DonnerListeChampClePrimaire"/>
		/// </returns>
		public List<string> DonnerListeNomChampClePrimaire()
		{
			// Same rule as DonnerListeNomChamp: the result is never null.
			List<string> retour = new List<string>();
			List<DataColumn> donneChamp = DonnerListeChampClePrimaire();


			if (!donneChamp.IsNullOrEmpty())
			{
				retour = donneChamp.Select(c => c.ColumnName).ToList();
			}
			return retour;
		}

		#endregion
	}
}

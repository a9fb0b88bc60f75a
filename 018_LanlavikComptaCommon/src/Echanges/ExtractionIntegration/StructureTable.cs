using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration
{
	/// <summary>
	/// Structure de table destinée à l'utilisation de méthodes génériques
	/// </summary>
	public class StructureTable
	{
		private List<string> _listeChamps;

		/// <summary>
		/// Nom de la table dont le contenu va être géré
		/// </summary>
		public string NomTable { get; set; }

		/// <summary>
		/// Champs constituant la clé primaire
		/// </summary>
		public string ChampsClePrimaire { get; set; }

		/// <summary>
		/// Champs des définitions de tables sous forme de concaténation séparés par des virgules
		/// </summary>
		public string Champs { get; set; }

		/// <summary>
		/// Champs des définitions de tables sous la forme d'une liste de chaine
		/// </summary>
		public List<string> ListeChamps
		{
			get
			{
				// The list is built once, on first read, and is not rebuilt if Champs changes
				// afterwards.
				if (this._listeChamps == null)
				{
					this._listeChamps = new List<string>();
					// When Champs is null or empty, the result is an empty list.
					if (!string.IsNullOrEmpty(this.Champs))
					{
						// Splitting is on commas only, with no trimming: "A, B" gives "A" and "
						// B", and "A,,B" gives three entries, one of them empty.
						var tableauNomColonne = this.Champs.Split(new[]
						{
							','
						});
						if (tableauNomColonne != null)
						{
							this._listeChamps.AddRange(tableauNomColonne);
						}
					}
				}
				return this._listeChamps;
			}
		}
		
		/// <summary>
		/// Filtre complémentaire sous forme de bout de requête sql
		/// </summary>
		public string ChampsFiltre { get; set; }
	}
}

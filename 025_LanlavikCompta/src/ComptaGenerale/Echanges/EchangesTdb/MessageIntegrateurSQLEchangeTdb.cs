using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb
{
	/// <summary>
	/// Représente le message envoyé aux intégrateurs.
	/// </summary>
	public class MessageIntegrateurSQLEchangeTdb
	{
		/// <summary>
		/// The two maps are kept as mirrors of each other so that lookups work in both directions.
		/// </summary>
		private Dictionary<Guid, Guid> _dicoCorrespondancePerimetreIdSourceVersCible;
		private Dictionary<Guid, Guid> _dicoCorrespondancePerimetreIdCibleVersSource;

		/// <summary>
		/// Constructeur de message integrateur echange tdb.
		/// </summary>
		public MessageIntegrateurSQLEchangeTdb()
		{
			_dicoCorrespondancePerimetreIdSourceVersCible = new Dictionary<Guid, Guid>();
			_dicoCorrespondancePerimetreIdCibleVersSource = new Dictionary<Guid, Guid>();
		}

		/// <summary>
		/// Va ajouter la correspondance de périmetre d'Id d'une table de l'objet source et de l'objet cible.
		/// </summary>
		/// <param name="perimetreIdSource">Id du périmetre de la table dans l'objet source.</param>
		/// <param name="perimetreIdCible">Id du périmetre de la table dans l'objet cible.</param>
		public void AjouterCorrespondancePerimetreId(Guid perimetreIdSource, Guid perimetreIdCible)
		{
			// Only the first mapping given for a source perimeter is kept; later calls with the
			// same source are ignored. A new source that points to a target already mapped makes
			// the reverse Add throw an ArgumentException.
			if (!_dicoCorrespondancePerimetreIdSourceVersCible.ContainsKey(perimetreIdSource))
			{
				_dicoCorrespondancePerimetreIdSourceVersCible.Add(perimetreIdSource, perimetreIdCible);
				_dicoCorrespondancePerimetreIdCibleVersSource.Add(perimetreIdCible, perimetreIdSource);
			}
		}

		/// <summary>
		/// Va retourner l'Id du périmactre recherché dans l'objet source pour la table.
		/// </summary>
		/// <param name="perimetreIdCible">Id du périmetre dans l'objet cible.</param>
		/// <returns>Id du périmetre s'il existe, c'est le même dans l'objet source.</returns>
		public Guid DonnerCorrespondancePerimetreIdDansSource(Guid perimetreIdCible)
		{
			Guid perimetreSource;

			if (!_dicoCorrespondancePerimetreIdCibleVersSource.TryGetValue(perimetreIdCible, out perimetreSource))
			{
				// An unknown target id maps to itself, so perimeters that were never mapped keep
				// their id on both sides.
				perimetreSource=perimetreIdCible;
			}

			return perimetreSource;
		}

		/// <summary>
		/// Va retourner l'Id du périmactre recherché dans l'objet cible pour la table.
		/// </summary>
		/// <param name="perimetreIdSource">Id du périmetre dans l'objet source.</param>
		/// <returns>Id du périmetre s'il existe, c'est le même dans l'objet cible.</returns>
		public Guid DonnerCorrespondancePerimetreIdDansCible(Guid perimetreIdSource)
		{
			Guid perimetreCible;

			if (!_dicoCorrespondancePerimetreIdSourceVersCible.TryGetValue(perimetreIdSource, out perimetreCible))
			{
				// An unknown source id is returned unchanged, for example an unmapped id X gives
				// X.
				perimetreCible = perimetreIdSource;
			}

			return perimetreCible;
		}
	}
}

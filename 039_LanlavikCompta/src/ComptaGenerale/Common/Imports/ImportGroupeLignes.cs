/*
 * Gathers the CSV lines of one imported object, with its own message report and an error flag.
 * Each Actualiser overload records messages into Rapport, and an Erreur sets IsObjetEnErreur,
 * which these methods never clear.
 */
using Lanlavik.Data;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Common.Imports
{
	public class ImportGroupeLignes
	{
		// attributs
		ImportMessages _rapport;
		List<string> _csv;

		// accesseurs
		public string CleTypeLigne { get; set; }

		public List<string> Csv
		{
			get { return _csv; }
		}

		public bool IsObjetEnErreur { get; set; }

		public string IdObjet { get; set; }

		public ImportMessages Rapport
		{
			get { return _rapport; }
		}

		// constructeurs

		public ImportGroupeLignes()
		{
			_rapport = new ImportMessages();
			_csv = new List<string>();
			this.IdObjet = string.Empty;
		}

		// méthodes

		public bool Actualiser(EnumAnomalie anomalie, BusinessResult br)
		{
			foreach (global::Lanlavik.Data.Internal.BusinessViolation violation in br.Violations)
			{
				Actualiser(anomalie, violation.Message);
			}

			return this.IsObjetEnErreur;
		}

		public bool Actualiser(EnumAnomalie anomalie, string information)
		{
			// IW50973 EDT OPTI : l'info est envoyée trop longue à IWLOGERROR
			// on recherche les retours à la ligne pour en faire simplement des espaces
			if (!string.IsNullOrEmpty(information))
			{
				// Line breaks become spaces so that each message stays on one line of the report.
				information = information.Replace("\r\n", " ");
			}

			if (anomalie == EnumAnomalie.Erreur)
			{
				this.IsObjetEnErreur = true;
			}
			this.Rapport.Add(anomalie, information);

			return this.IsObjetEnErreur;
		}

		/// <summary>
		/// Severity comes from each violation's Level, converted by numeric value. Messages are
		/// prefixed, e.g. "[42] Compte absent" for identifiant 42. Violations are cleared so br can
		/// be reused, and the result is inverted: true means the object is still valid.
		/// </summary>
		public bool Actualiser(BusinessResult br, string identifiant)
		{
			EnumAnomalie anomalie;
			foreach (global::Lanlavik.Data.Internal.BusinessViolation violation in br.Violations)
			{
				anomalie = (EnumAnomalie)(System.Enum.ToObject(typeof(EnumAnomalie), violation.Level));
				this.Actualiser(anomalie, string.Concat("[", identifiant, "] ", violation.Message));
			}
			br.Violations.Clear();

			return !this.IsObjetEnErreur;
		}
	}
}

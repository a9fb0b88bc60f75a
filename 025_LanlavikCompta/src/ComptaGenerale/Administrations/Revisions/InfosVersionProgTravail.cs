using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
	/// <summary>
	/// Contient des informations additionnelles de la caractéristique version
	/// du programme de travail.
	/// </summary>
	[DataContract()]
	public class InfosVersionProgTravail
	{
		/// <summary>
		/// Obtient ou définit sous forme de liste les dictionnaires a calculer.
		/// </summary>
		[DataMember()]
		public List<string> DictionnairesACalculer { get; set; }

		/// <summary>
		/// Obtient ou définit l'origine.
		/// </summary>
		[DataMember()]
		public OrigineVersionProgTravail Origine { get; set; }

		/// <summary>
		/// Obtient ou définit les conditions d'affichages des caractéristiques.
		/// </summary>
		[DataMember()]
		public FiltreEvolueCompta ConditionAffichageCaracteristiques { get; set; }

		/// <summary>
		/// Groups the practical version settings: closing dates, bans on adding documents,
		/// worksheets or questions, header and footer worksheets, and the replacement program. It
		/// is a reference type, so it may arrive null and readers must check before use.
		/// </summary>
		[DataMember()]
		public ProprietesVersionProgTravail Proprietes { get; set; }
	}
}

using System;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
	/// <summary>
	/// Période d'application telle que l'affichent les écrans : début d'application, bornes
	/// affichées et type de date d'application.
	/// </summary>
	public class UIPeriodeApplication
	{
		/// <summary>
		/// Date de début d'application (telle que stockée).
		/// </summary>
		public Nullable<DateTime> DateDebutApplication { get; set; }

		/// <summary>
		/// Date de début affichée (vide pour la date minimale).
		/// </summary>
		public Nullable<DateTime> DateDebutPourAffichage { get; set; }

		/// <summary>
		/// Date de fin affichée (veille de la fin stockée, qui est exclue).
		/// </summary>
		public Nullable<DateTime> DateFinPourAffichage { get; set; }

		/// <summary>
		/// Type de date d'application.
		/// </summary>
		public EnumTypeDateApplication TypeDateApplication { get; set; }
	}
}

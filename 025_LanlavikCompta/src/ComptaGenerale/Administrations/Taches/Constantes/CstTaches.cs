/*
 * Defines one shared DaysOfWeek value that selects all seven days at once.
 */
using Lanlavik.Data.Task;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Taches.Constantes
{
	public static class CstTaches
	{
		/// <summary>
		/// Joins the seven day flags with bitwise OR, so their listed order does not matter.
		/// </summary>
		public static readonly DaysOfWeek TousLesJours = DaysOfWeek.Dimanche |
			DaysOfWeek.Jeudi | DaysOfWeek.Lundi | DaysOfWeek.Mardi | DaysOfWeek.Mercredi |
			DaysOfWeek.Samedi | DaysOfWeek.Vendredi;
	}
}

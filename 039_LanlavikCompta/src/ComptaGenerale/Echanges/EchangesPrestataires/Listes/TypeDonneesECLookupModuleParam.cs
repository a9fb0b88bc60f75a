/*
 * Holds the start and end dates that TypeDonneesEmpruntsContratsLookupModule passes into every
 * label it builds.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Listes
{
	public class TypeDonneesECLookupModuleParam
	{
		public DateTime DtDebut { get; set; }
		public DateTime DtFin { get; set; }
	}
}

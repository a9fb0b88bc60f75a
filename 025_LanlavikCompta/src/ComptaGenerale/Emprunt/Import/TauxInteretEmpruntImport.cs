/*
 * Import row for a dated rate: the Import attributes mark DateTauxInteret as order 1 and
 * obligatory, and Taux as order 2 and optional. Taux is nullable here but non-nullable in
 * TauxInteretEmpruntEchange, so mapping one to the other needs a rule for a missing Taux.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Common.Imports;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Import
{
	[DataContract]
	public class TauxInteretEmpruntImport
	{
		[DataMember, Import(Order = 1, IsObligatoire = true)]
		public DateTime DateTauxInteret { get; set; }
		[DataMember, Import(Order = 2, IsObligatoire = false)]
		public decimal? Taux { get; set; }
	}
}

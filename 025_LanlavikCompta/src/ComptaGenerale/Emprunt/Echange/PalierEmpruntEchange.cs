/*
 * Data contract for one dated amount in EmpruntEchange.Paliers, tied to its loan through
 * EmpruntId; the date and the amount may each be null.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Echange
{
	[DataContract]
	public class PalierEmpruntEchange
	{
		[DataMember]
		public Guid EmpruntId { get; set; }
		[DataMember]
		public DateTime? DatePalier { get; set; }
		[DataMember]
		public decimal? Montant { get; set; }
	}
}

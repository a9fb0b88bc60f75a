/*
 * Data contract for one dated amount tied to a loan through EmpruntId, listed in
 * EmpruntEchange.Deblocages; both the date and the amount may be null.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Echange
{
	[DataContract]
	public class DeblocageCapitalEmpruntEchange
	{
		[DataMember]
		public Guid EmpruntId { get; set; }
		[DataMember]
		public DateTime? DateDeblocage { get; set; }
		[DataMember]
		public decimal? Montant { get; set; }
	}
}

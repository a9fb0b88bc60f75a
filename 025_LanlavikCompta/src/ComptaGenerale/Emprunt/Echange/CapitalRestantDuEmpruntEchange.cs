/*
 * Serializable data contract pairing an EmpruntId and a DateReference with an optional Montant,
 * where null Montant means no amount was supplied.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Echange
{
	[DataContract]
	public class CapitalRestantDuEmpruntEchange
	{
		[DataMember]
		public Guid EmpruntId { get; set; }
		[DataMember]
		public DateTime DateReference { get; set; }
		[DataMember]
		public decimal? Montant { get; set; }
	}
}

/*
 * Data contract for one dated rate in EmpruntEchange.TauxInterets; unlike the other rate entries,
 * its date and Taux are non-nullable, so unset values send DateTime.MinValue and 0.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Echange
{
	[DataContract]
	public class TauxInteretEmpruntEchange
	{
		[DataMember]
		public Guid EmpruntId { get; set; }
		[DataMember]
		public DateTime DateTauxInteret { get; set; }
		[DataMember]
		public decimal Taux { get; set; }
	}
}

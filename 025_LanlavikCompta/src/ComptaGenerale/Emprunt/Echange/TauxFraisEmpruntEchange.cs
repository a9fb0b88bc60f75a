/*
 * Same shape as TauxAssEmpruntEchange, but dated by DateTauxFrais and listed in
 * EmpruntEchange.TauxAutresFrais; Taux and Montant are both optional.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Echange
{
	[DataContract]
	public class TauxFraisEmpruntEchange
	{
		[DataMember]
		public Guid EmpruntId { get; set; }
		[DataMember]
		public DateTime? DateTauxFrais { get; set; }
		[DataMember]
		public decimal? Taux { get; set; }
		[DataMember]
		public decimal? Montant { get; set; }
	}
}

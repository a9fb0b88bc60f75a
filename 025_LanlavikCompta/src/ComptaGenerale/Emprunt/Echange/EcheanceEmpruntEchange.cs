/*
 * Data contract for one row of EmpruntEchange.Echeancier, linked back through EmpruntId and
 * numbered by the optional NumeroOrdre. The amounts are split across separate nullable decimals,
 * so a sender can omit each one on its own.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Echange
{
	[DataContract]
	public class EcheanceEmpruntEchange
	{
		[DataMember]
		public DateTime? DateEcheance { get; set; }
		/// <summary>
		/// DateOrigine is non-nullable while DateEcheance is nullable, so an unset DateOrigine is
		/// sent as DateTime.MinValue rather than left out.
		/// </summary>
		[DataMember]
		public DateTime DateOrigine { get; set; }
		[DataMember]
		public Guid EmpruntId { get; set; }
		[KeyAttribute, DataMember]
		public Guid Id { get; set; }
		[DataMember]
		public decimal? MontantAss { get; set; }
		[DataMember]
		public decimal? MontantCapital { get; set; }
		[DataMember]
		public decimal? MontantCapitalInitial { get; set; }
		[DataMember]
		public decimal? MontantCapitalVerse { get; set; }
		[DataMember]
		public decimal? MontantFrais { get; set; }
		[DataMember]
		public decimal? MontantInteret { get; set; }
		[DataMember]
		public decimal? MontantInteretCapitalise { get; set; }
		[DataMember]
		public decimal? MontantVerstConstant { get; set; }
		[DataMember]
		public int? NumeroOrdre { get; set; }
		/// <summary>
		/// StatutEcheanceEmprunt is a non-nullable enum, so when it is never set it carries the
		/// enum's zero value.
		/// </summary>
		[DataMember]
		public EnumStatutEcheanceEmprunt StatutEcheanceEmprunt { get; set; }
		[DataMember]
		public decimal? Taux { get; set; }
	}
}

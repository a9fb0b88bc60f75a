/*
 * Data contract for one dated entry in EmpruntEchange.TauxAssurances that carries an optional Taux
 * and an optional Montant side by side; nothing here makes them exclusive.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Echange
{
	[DataContract]
	public class TauxAssEmpruntEchange
	{
		[DataMember]
		public Guid EmpruntId { get; set; }
		[DataMember]
		public DateTime? DateTauxAss { get; set; }
		[DataMember]
		public decimal? Taux { get; set; }
		[DataMember]
		public decimal? Montant { get; set; }
	}
}

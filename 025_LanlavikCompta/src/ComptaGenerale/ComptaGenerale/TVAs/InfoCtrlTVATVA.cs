using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
	/// <summary>
	/// Informations TVA pour une ligne d'écriture
	/// </summary>
	[DataContract]
	public class InfoCtrlTVATVA
	{
		/// <summary>Code de la TVA  pour la déclaration de référence</summary>
		[DataMember]
		public string CodeTVA { get; set; }
        
		/// <summary>Date de début de la déclaration</summary>
		[DataMember]
		public DateTime? DateDeclTVA { get; set; }

		/// <summary>
		/// Nullable amount. Null means no amount was supplied, not zero. Sums over these values
		/// should treat null explicitly.
		/// </summary>
		[DataMember]
		public decimal? MontantHT { get; set; }

		/// <summary>
		/// Nullable rate. It can be absent even when CodeTVA is set.
		/// </summary>
		[DataMember]
		public decimal? TauxTVA { get; set; }

	}
}

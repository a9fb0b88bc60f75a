/*
 * Plain holder for invoice header data: number and date, currency, totals, and the seller and
 * buyer parties.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Data
{
	[DataContract]
	public class FacturXParams
	{
		/// <summary>
		/// Only DocumentNumber carries DataMember, so DataContract serialization writes only this
		/// property.
		/// </summary>
		[DataMember]
		public string DocumentNumber { get; set; }
		public DateTime DateDocument { get; set; }
		public bool IsFacture { get; set; }
		public string DeviseDocument { get; set; }
		public string BuyerOrderReferencedDocument { get; set; }
		public string BusinessProcessSpecifiedDocumentContextParameter { get; set; }
		public decimal TaxBasisTotalAmount { get; set; }
		public decimal TaxTotalAmount { get; set; }
		public decimal GrandTotalAmount { get; set; }
		public decimal DuePayableAmount { get; set; }
		public FacturXSeller SellerInformations { get; set; }
		public FacturXBuyer BuyerInformations { get; set; }
	}
}

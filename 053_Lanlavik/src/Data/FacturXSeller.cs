/*
 * Plain holder for seller details, used by FacturXParams.SellerInformations.
 */
namespace Lanlavik.Data
{
	public class FacturXSeller
	{
		public string Name { get; set; }
		public string Siret { get; set; }
		public string SpecifiedTaxRegistration { get; set; }
		public string Country { get; set; }
	}
}

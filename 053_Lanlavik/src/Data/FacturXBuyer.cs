/*
 * Plain holder for buyer details, used by FacturXParams.BuyerInformations.
 */
namespace Lanlavik.Data
{
	public class FacturXBuyer
	{
		public string BuyerReference { get; set; }
		public string Name { get; set; }
		public string Siret { get; set; }
		public string Id { get; set; }
	}
}

/*
 * Two plain shapes carry a VAT check request and its boolean reply, beside an empty helper
 * subclass for the client contract.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
    public class checkVatRequest
    {
        public string countryCode { get; set; }

        public string vatNumber { get; set; }
    }

    public class checkVatResponse
    {
        public bool valid { get; set; }
    }

    public class ClientServiceProxy : ServiceModel.ServiceProviderHelper<IClientService>
    {
    }
}

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Request of an approximate VAT number check: a country code plus the number to test.
    /// </summary>
    public class checkVatApproxRequest
    {
        public string countryCode { get; set; }

        public string vatNumber { get; set; }
    }
}

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Answer of the approximate VAT check; valid reports whether the number was accepted.
    /// </summary>
    public class checkVatApproxResponse
    {
        public bool valid { get; set; }
    }
}

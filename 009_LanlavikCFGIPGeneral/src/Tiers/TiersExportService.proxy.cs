/*
 * Closes the generic service helper over the third-party export contract, adding nothing.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
    public class TiersExportServiceProxy : ServiceModel.ServiceProviderHelper<ITiersExportService>
    {
    }
}

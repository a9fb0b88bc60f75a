using Lanlavik.ServiceModel;
namespace Lanlavik.CFGIP.Common
{
    /// <summary>
    /// Proxy associé à l'interface <see cref="IImportDonneesXMLService" />
    /// </summary>
    public class ImportDonneesXMLServiceProxy : ServiceProviderHelper<IImportDonneesXMLService>
    {
    }
}

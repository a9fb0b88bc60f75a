using Lanlavik.ServiceModel;
namespace Lanlavik.CFGIP.Common.StreamingSQL
{
    /// <summary>
    /// Proxy associé à l'interface <see cref="IFileSQLServerStreamingService" />
    /// </summary>
    public class FileSQLServerStreamingServiceProxy : ServiceProviderHelper<IFileSQLServerStreamingService>
    {
    }
}

using Lanlavik.ServiceModel;
namespace Lanlavik.CFGIP.Common.StreamingSQL
{
    /// <summary>
    /// Proxy associé à l'interface <see cref="IScriptSQLStreamingService" />
    /// </summary>
    public class ScriptSQLStreamingServiceProxy : ServiceProviderHelper<IScriptSQLStreamingService>
    {
    }
}

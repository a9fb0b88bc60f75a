using Lanlavik.ServiceModel;
namespace Lanlavik.CFGIP.Common
{
    /// <summary>
    /// Proxy associé à l'interface <see cref="ICreationBase" />
    /// </summary>
    public class CreationBaseProxy : ServiceProviderHelper<ICreationBase>
    {
    }
}

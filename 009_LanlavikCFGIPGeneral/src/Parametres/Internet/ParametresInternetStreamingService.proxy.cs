/*
 * Closes the generic helper over the Internet-parameter streaming contract, adding no members.
 */
namespace Lanlavik.CFGIP.General.Parametres.Internet
{
    public class ParametresInternetStreamingServiceProxy : ServiceModel.ServiceProviderHelper<Parametres.Internet.IParametresInternetStreamingService>
    {
    }
}

/*
 * Closes the generic service helper over the Internet-parameter contract, adding no members.
 */
namespace Lanlavik.CFGIP.General.Parametres.Internet
{
    public class ParametresInternetProxy : ServiceModel.ServiceProviderHelper<Parametres.Internet.IParametresInternetService>
    {
    }
}

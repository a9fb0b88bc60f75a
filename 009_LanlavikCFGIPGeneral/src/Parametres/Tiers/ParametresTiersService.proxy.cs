/*
 * Closes the generic service helper over the third-party-parameter contract, adding no members.
 */
namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    public class ParametresTiersServiceProxy : ServiceModel.ServiceProviderHelper<Parametres.Tiers.IParametresTiersService>
    {
    }
}

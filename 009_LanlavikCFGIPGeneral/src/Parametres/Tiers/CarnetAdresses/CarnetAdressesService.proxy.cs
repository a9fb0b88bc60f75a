/*
 * Closes the generic service helper over the address-book contract, adding no members.
 */
namespace Lanlavik.CFGIP.General.Parametres.Tiers.CarnetAdresses
{
    public class CarnetAdressesServiceProxy : ServiceModel.ServiceProviderHelper<Parametres.Tiers.CarnetAdresses.ICarnetAdressesService>
    {
    }
}

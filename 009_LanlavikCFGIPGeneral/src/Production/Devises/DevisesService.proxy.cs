/*
 * Closes the generic service helper over the currency contract, adding no members.
 */
namespace Lanlavik.CFGIP.General.Production.Devises
{
    public class DevisesServiceProxy : ServiceModel.ServiceProviderHelper<Production.Devises.IDevisesService>
    {
    }
}

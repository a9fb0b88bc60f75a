/*
 * Closes the generic service helper over the establishment contract, adding no members.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
    public class EtablissementServiceProxy : ServiceModel.ServiceProviderHelper<IEtablissementService>
    {
    }
}

/*
 * Closes the generic service helper over the company-association contract, adding no members.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
    public class AssociationEntrepriseServiceProxy : ServiceModel.ServiceProviderHelper<IAssociationEntrepriseService>
    {
    }
}

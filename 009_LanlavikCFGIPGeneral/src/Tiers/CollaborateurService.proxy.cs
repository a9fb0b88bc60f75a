/*
 * Closes the generic service helper over the collaborator contract, adding no members.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
    public class CollaborateurServiceProxy : ServiceModel.ServiceProviderHelper<ICollaborateurService>
    {
    }
}

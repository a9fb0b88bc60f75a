/*
 * Closes the generic service helper over the users contract, adding no members.
 */
namespace Lanlavik.CFGIP.General.Tiers.Utilisateurs
{
    public class UtilisateursServiceProxy : ServiceModel.ServiceProviderHelper<IUtilisateursService>
    {
    }
}

/*
 * Closes the generic service helper over the bank-account contract, adding no members.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
    public class CompteBancaireServiceProxy : ServiceModel.ServiceProviderHelper<ICompteBancaireService>
    {
    }
}

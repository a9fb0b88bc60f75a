/*
 * Closes the generic service helper over the payment contract, adding no members.
 */
namespace Lanlavik.CFGIP.General.Reglements
{
    public class ReglementServiceProxy : ServiceModel.ServiceProviderHelper<Reglements.IReglementService>
    {
    }
}

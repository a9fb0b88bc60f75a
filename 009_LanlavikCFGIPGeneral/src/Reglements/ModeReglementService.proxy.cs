/*
 * Closes the generic service helper over the payment-mode contract, adding no members.
 */
namespace Lanlavik.CFGIP.General.Reglements
{
    public class ModeReglementServiceProxy : ServiceModel.ServiceProviderHelper<Reglements.IModeReglementService>
    {
    }
}

/*
 * Closes the generic service helper over the payment-slip contract, adding no members.
 */
namespace Lanlavik.CFGIP.General.Reglements
{
    public class BordereauReglementServiceProxy : ServiceModel.ServiceProviderHelper<Reglements.IBordereauReglementService>
    {
    }
}

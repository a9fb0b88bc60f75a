/*
 * Closes the generic service helper over the invoice-movement contract, adding no members.
 */
namespace Lanlavik.CFGIP.General.Production.MouvementFactures
{
    public class MouvementFactureServiceProxy : ServiceModel.ServiceProviderHelper<Production.MouvementFactures.IMouvementFactureService>
    {
    }
}

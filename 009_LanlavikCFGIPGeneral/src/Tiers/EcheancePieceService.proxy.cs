/*
 * Closes the generic service helper over the document-due-date contract, adding no members.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
    public class EcheancePieceServiceProxy : ServiceModel.ServiceProviderHelper<IEcheancePieceService>
    {
    }
}

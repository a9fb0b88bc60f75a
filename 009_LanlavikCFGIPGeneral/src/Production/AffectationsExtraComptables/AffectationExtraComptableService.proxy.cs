/*
 * Closes the generic service helper over the extra-accounting allocation contract, adding no
 * members.
 */
namespace Lanlavik.CFGIP.General.Production.AffectationsExtraComptables
{
    public class AffectationExtraComptableServiceProxy : ServiceModel.ServiceProviderHelper<Production.AffectationsExtraComptables.IAffectationExtraComptableService>
    {
    }
}

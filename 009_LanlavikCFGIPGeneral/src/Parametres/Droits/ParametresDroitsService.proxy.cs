/*
 * Closes the generic service helper over the rights-parameter contract, adding no members.
 */
namespace Lanlavik.CFGIP.General.Parametres.Droits
{
    public class ParametresDroitsServiceProxy : ServiceModel.ServiceProviderHelper<Lanlavik.CFGIP.General.Parametres.Droits.IParametresDroitsService>
    {
    }
}

/*
 * Closes the generic service helper over the GED-parameter contract, adding no members.
 */
namespace Lanlavik.CFGIP.General.Parametres.Ged
{
    public class ParametresGedServiceProxy : ServiceModel.ServiceProviderHelper<Lanlavik.CFGIP.General.Parametres.Ged.IParametresGedService>
    {
    }
}

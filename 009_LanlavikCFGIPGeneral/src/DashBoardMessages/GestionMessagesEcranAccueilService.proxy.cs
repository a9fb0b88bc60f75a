/*
 * Closes the generic service helper over the home-screen message contract, adding nothing.
 */
namespace Lanlavik.CFGIP.General.DashBoardMessages
{
    public class GestionMessagesEcranAccueilServiceProxy : ServiceModel.ServiceProviderHelper<DashBoardMessages.IGestionMessagesEcranAccueilService>
    {
    }
}

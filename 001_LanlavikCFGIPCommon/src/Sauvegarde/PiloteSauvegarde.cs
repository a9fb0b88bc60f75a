using Lanlavik.Data;
using Lanlavik.ComponentModel;

namespace Lanlavik.CFGIP.Common.Sauvegarde
{
  /// <summary>
  /// Pilote de sauvegarde dans le client
  /// </summary>
  public class PiloteSauvegarde : IPiloteSauvegarde
  {
    /// <summary>
    /// Description du pilote sauvegarde
    /// </summary>
    //- Position:PropertyDescriptionCache
    public static readonly ObjectDescription<PiloteSauvegarde> DefaultDescription = new ObjectDescription<PiloteSauvegarde>(ObjectScope.Application);
    //+

    /// <summary>
    /// Désactive le Service Broker
    /// </summary>
    /// <param name="databaseName">nom de la base</param>
    /// <returns>résultat</returns>
    public BusinessResult DesactiverServiceBroker(string databaseName)
    {
      // Client side does nothing here and always reports success.
      return new BusinessResult();
    }
  }
}

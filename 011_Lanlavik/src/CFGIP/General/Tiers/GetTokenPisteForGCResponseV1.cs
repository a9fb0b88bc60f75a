using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Réponse à l'obtention du jeton PISTE pour la gestion commerciale
    /// </summary>
    [DataContract]
    public class GetTokenPisteForGCResponseV1
    {
    }
}

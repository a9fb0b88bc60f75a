using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Requête de l'obtention du jeton PISTE pour la gestion commerciale
    /// </summary>
    [DataContract]
    public class GetTokenPisteForGCRequestV1
    {
    }
}

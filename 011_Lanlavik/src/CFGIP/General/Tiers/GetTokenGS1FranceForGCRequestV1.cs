using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Requête de l'obtention du jeton GS1 France pour la gestion commerciale
    /// </summary>
    [DataContract]
    public class GetTokenGS1FranceForGCRequestV1
    {
    }
}

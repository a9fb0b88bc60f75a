using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Requête de la lecture des tiers mainteneurs
    /// </summary>
    [DataContract]
    public class GetTiersMainteneursRequestV1
    {
    }
}

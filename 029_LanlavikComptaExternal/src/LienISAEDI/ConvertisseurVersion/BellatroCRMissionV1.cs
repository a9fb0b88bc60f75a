using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.ConvertisseurVersion
{
    /// <summary>
    /// Compte rendu de mission
    /// </summary>
    [DataContract]
    public class BellatroCRMissionV1 : BellatroDeclarationBaseV1
    {
    }
}

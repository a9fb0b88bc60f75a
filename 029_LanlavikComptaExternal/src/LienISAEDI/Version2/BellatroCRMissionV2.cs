using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.LienISAEDI.Version2
{
    /// <summary>
    /// Compte rendu de mission
    /// </summary>
    [DataContract]
    public class BellatroCRMissionV2 : BellatroDeclarationBaseV2
    {
    }
}

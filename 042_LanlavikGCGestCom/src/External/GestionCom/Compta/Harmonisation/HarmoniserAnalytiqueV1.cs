using System.Runtime.Serialization;

namespace Lanlavik.GC.External.GestionCom.Compta.Harmonisation
{
    /// <summary>
    /// Harmonisation de l'analytique de la gestion commerciale (sans correspondance de codes à transmettre).
    /// </summary>
    [DataContract]
    public class HarmoniserAnalytiqueV1
    {
    }
}

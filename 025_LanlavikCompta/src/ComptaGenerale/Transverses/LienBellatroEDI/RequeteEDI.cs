using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI
{
    /// <summary>
    /// Classe RequeteEDI.
    /// </summary>
    [DataContract]
    public class RequeteEDI : DeclarationBaseEDI
    {

    }
}

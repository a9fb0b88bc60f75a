using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    /// <summary>
    /// Description d'une espèce (billet ou pièce) d'une devise, utilisée par le mode de règlement de caisse.
    /// </summary>
    [DataContract]
    public class DescriptionEspece
    {
    }
}

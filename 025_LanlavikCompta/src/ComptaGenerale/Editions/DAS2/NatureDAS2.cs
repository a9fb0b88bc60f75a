using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Editions.DAS2
{
    /// <summary>
    /// Nature DAS2 (honoraires, commissions, droits d'auteur...) chargée par le service des natures DAS2.
    /// </summary>
    [DataContract]
    public class NatureDAS2
    {
    }
}

using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
    /// <summary>
    /// Filtre de chargement des indicateurs des tableaux de bord.
    /// </summary>
    [DataContract]
    public class FiltreIndicateur
    {
    }
}

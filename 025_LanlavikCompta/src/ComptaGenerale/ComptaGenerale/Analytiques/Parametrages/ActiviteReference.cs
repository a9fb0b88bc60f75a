using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    /// <summary>
    /// Activité de référence, désignée par son code, à laquelle une activité d'un dossier peut être rattachée.
    /// </summary>
    [DataContract]
    public class ActiviteReference
    {
        /// <summary> Code de l'activité de référence. </summary>
        [DataMember, Key]
        public string Code { get; set; }
    }
}

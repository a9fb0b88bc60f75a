using Lanlavik.Data;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Une classe représentant un code de l'activité principale exercée
    /// </summary>
    [DataContract]
    public class APE2
    {
        /// <summary>
        /// Id unique identifiant le code de l'activité
        /// </summary>
        [Key]
        [DataMember(Name = "A")]
        public string Id { get; set; }

        /// <summary>
        /// Le libellé de l'activité
        /// </summary>
        [DataMember(Name = "B")]
        public string Libelle { get; set; }
    }
}

using Lanlavik.Data;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Une classe représentant une catégorie de revenu
    /// </summary>
    [DataContract]
    public class CategorieRevenu
    {
        /// <summary>
        /// Le code de la catégorie de revenu
        /// </summary>
        [Key]
        [DataMember(Name = "A")]
        public string Id { get; set; }

        /// <summary>
        /// Libellé de la catégorie de revenu
        /// </summary>
        [DataMember(Name = "B")]
        public string Libelle { get; set; }
    }
}

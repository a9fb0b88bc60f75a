using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Une classe représentant des catégories de services
    /// </summary>
    [DataContract]
    public class CategorieService
    {
        /// <summary>
        /// L'identifiant de la catégorie
        /// </summary>
        [Key]
        [DataMember(Name = "A")]
        public Guid Id { get; set; }

        /// <summary>
        /// Le code de la catégorie
        /// </summary>
        [DataMember(Name = "B")]
        public string Code { get; set; }

        /// <summary>
        /// Le libellé de la catégorie
        /// </summary>
        [DataMember(Name = "C")]
        public string Libelle { get; set; }
    }
}

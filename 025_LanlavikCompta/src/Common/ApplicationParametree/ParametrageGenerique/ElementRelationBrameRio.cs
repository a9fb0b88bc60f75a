using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Entité représentant une relation d'BRAMERIO, une relation modifiée par l'IG ou créée 100% en IG
    /// </summary>
    [DataContract]
    public class ElementRelationBrameRio : ElementBrameRio
    {
        /// <summary>
        /// Cardinalité de la relation
        /// </summary>
        [DataMember]
        public EnumCardinalite? Cardinalite { get; set; }

        /// <summary>
        /// Elément en lien avec la relation
        /// </summary>
        [DataMember]
        public string ElementEnLien { get; set; }
    }
}

using System.Runtime.Serialization;
using Lanlavik.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
namespace Lanlavik.Compta.Common.ApplicationParametree
{
    /// <summary>
    /// DTO entrant - sortant, pour la définition d'une donnée
    /// </summary>
    [DataContract]
    public class DonneeDefinitionDetail : DonneeDefinitionPourUtilisation
    {
        /// <summary>
        /// Indique si la donnée est obsolète.
        /// </summary>
        [DataMember]
        public bool EstObsolete { get; set; }

        /// <summary>
        /// Le libellé.
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// La description
        /// </summary>
        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// Complémentaire (s'il y a lieu)
        /// </summary>
        [DataMember]
        public EnumTypeComplementaire? TypeComplementaire { get; set; }
    }
}

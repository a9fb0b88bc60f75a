using System;
using System.Runtime.Serialization;
using Lanlavik.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Relation sans ses relations et ses éléments liés
    /// </summary>
    [DataContract(Name = "RCMU"), Serializable, KnownType(typeof(RelationClasseMetierEtClePourUtilisation))]
    public class RelationClasseMetierPourUtilisation
    {
        /// <summary>
        /// Le code unique de la relation (l'id de la relation sur le classeur). La clef du dictionnaire doit être cet id
        /// </summary>
        [DataMember, Key]
        public Guid Id { get; set; }

        /// <summary>
        /// La cardinalité du parent
        /// </summary>
        [DataMember(Name = "CP")]
        public EnumCardinalite CardinaliteParent { get; set; }

        /// <summary>
        /// La cardinalité de l'enfant
        /// </summary>
        [DataMember(Name = "CE")]
        public EnumCardinalite CardinaliteEnfant { get; set; }

        /// <summary>
        /// Le Guid de la classe métier de l'enfant
        /// </summary>
        [DataMember(Name = "CME")]
        public Guid ClasseMetierEnfantId { get; set; }

        /// <summary>
        /// Le Guid de la classe métier du parent
        /// </summary>
        [DataMember(Name = "CMP")]
        public Guid ClasseMetierParentId { get; set; }

        /// <summary>
        /// Le libellé de la relation
        /// </summary>
        [DataMember(Name = "L")]
        public string Libelle { get; set; }

        /// <summary>
        /// Le périmètre de la classe métier de l'enfant (global ou dossier)
        /// </summary>
        [DataMember(Name = "P")]
        public string Perimetre { get; set; }
    }
}

using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// ce DTO porte une relation classe métier, sous une forme faisant référence à une relation, à un filtre de la relation,
    /// à un niveau d'arité et à une couverture.
    /// In fine il est renvoyé aux IG
    /// </summary>
    [Serializable]
    [DataContract(Name = "RCMFU")]
    [KnownType(typeof(RelationClasseMetierFiltreeDetail))]
    public class RelationClasseMetierFiltreePourUtilisation : RelationClasseMetierPourUtilisation
    {
        /// <summary>
        /// ligne pour la relation classe métier sur laquelle le filtre s'applique
        /// </summary>
        [DataMember(Name = "RFID")]
        public Guid RelationNonFiltreeId { get; set; }

        /// <summary>
        /// la formule de filtrage utilisée si la relation est filtrée
        /// </summary>
        [DataMember(Name = "FF")]
        public Noeud FormuleFiltrage { get; set; }
    }
}

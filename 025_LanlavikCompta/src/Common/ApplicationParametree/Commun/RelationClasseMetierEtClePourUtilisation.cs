using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Relation avec les éléments de sa clé : les données et les relations n-uples qui identifient l'enfant
    /// </summary>
    [DataContract(Name = "RCMCU"), Serializable]
    public class RelationClasseMetierEtClePourUtilisation : RelationClasseMetierPourUtilisation
    {
        /// <summary>
        /// Les identifiants des données de la clé de la relation
        /// </summary>
        [DataMember(Name = "LDC")]
        public List<Guid> ListeDonneeCleRelation { get; set; }

        /// <summary>
        /// Les identifiants des relations n-uples de la clé de la relation
        /// </summary>
        [DataMember(Name = "LRNC")]
        public List<Guid> ListeRelationNupleCleRelation { get; set; }
    }
}

/*
 * Carries a screen's settings: the class definitions, a formula selecting the instance, and the
 * filtered and sorted class relations. It has no behavior of its own.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// ParametrageEcran
    /// </summary>
    [DataContract]
    public class ParametrageEcran
    {
        [DataMember]
        public IEnumerable<DefinitionClasse> ListeDefinitionClasse { get; set; }

        /// <summary>
        /// Held as a Noeud tree, like the other formulas in these contracts.
        /// </summary>
        [DataMember]
        public Noeud FormuleSelectionInstance { get; set; }

        [DataMember]
        public IEnumerable<RelationClasseMetierFiltreePourUtilisation> ListeRelationClasseMetierFiltree { get; set; }

        [DataMember]
        public IEnumerable<RelationClasseMetierTrieePourUtilisation> ListeRelationClasseMetierTriee { get; set; }
    }
}

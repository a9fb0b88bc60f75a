/*
 * Bundles a business class with what is needed to use it: its data definitions, its relations to
 * other classes and to n-tuples, and its filtered relations. ParametrageEcran holds a sequence of
 * these definitions.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// DefinitionClasse
    /// </summary>
    [DataContract]
    public class DefinitionClasse
    {
        [DataMember]
        public ClasseParametree ClasseMetier { get; set; }

        [DataMember]
        public IEnumerable<DonneeDefinitionPourUtilisation> ListeDonnee { get; set; }

        [DataMember]
        public IEnumerable<RelationClasseMetierPourUtilisation> ListeRelationClasseMetier { get; set; }

        [DataMember]
        public IEnumerable<RelationNuplePourUtilisation> ListeRelationNuple { get; set; }

        /// <summary>
        /// The same filtered-relation type also appears at screen level in ParametrageEcran.
        /// </summary>
        [DataMember]
        public IEnumerable<RelationClasseMetierFiltreePourUtilisation> ListeRelationClasseMetierFiltree { get; set; }
    }
}

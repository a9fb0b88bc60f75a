/*
 * Relation used when linking a component. It holds the parent class, the child class or n-uple
 * with its label, the type, one nullable cardinality and the surrounding relation tree.
 * UIPamlBaliseValue lists these in ListeRelation.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// UIRelationLienComposant
    /// </summary>
    public class UIRelationLienComposant
    {
        public Guid ClasseMetierParentId { get; set; }

        public Guid ClasseOuNupleEnfantId { get; set; }

        public string ClasseOuNupleEnfantLibelle { get; set; }

        public EnumTypeRelation TypeRelation { get; set; }

        /// <summary>
        /// Only one cardinality is kept here, whereas UIRelationAssistant keeps one for each side.
        /// </summary>
        public EnumCardinalite? Cardinalite { get; set; }

        public string Libelle { get; set; }

        public List<ArborescenceRelationClasseMetier> ListeRelationClasseMetier { get; set; }
    }
}

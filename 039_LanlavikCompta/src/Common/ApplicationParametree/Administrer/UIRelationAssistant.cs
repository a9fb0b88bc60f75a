/*
 * Relation entry for the formula assistant. It holds the parent business class, the child class or
 * n-uple with its label, the relation type and a cardinality for each side. UIFormuleAssistant
 * lists these in ListeRelationAssistant.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// UIRelationAssistant
    /// </summary>
    public class UIRelationAssistant
    {
        public Guid Id { get; set; }

        public Guid PerimetreId { get; set; }

        public Guid ClasseMetierParentId { get; set; }

        public Guid ClasseOuNupleEnfantId { get; set; }

        public string ClasseOuNupleEnfantLibelle { get; set; }

        public Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeRelation TypeRelation { get; set; }

        /// <summary>
        /// Either cardinality may be null, so any code that reads them must handle an absent value.
        /// </summary>
        public System.Nullable<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumCardinalite> CardinaliteEnfant { get; set; }

        public System.Nullable<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumCardinalite> CardinaliteParent { get; set; }

        public string Libelle { get; set; }
    }
}

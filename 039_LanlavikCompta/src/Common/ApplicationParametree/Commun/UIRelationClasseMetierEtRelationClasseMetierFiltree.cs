/*
 * Data holder with no logic of its own: a label, its own identifier, the perimeter it belongs to
 * and the business-class relation it refers to, plus an optional child cardinality and an optional
 * parent business class.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// UIRelationClasseMetierEtRelationClasseMetierFiltree
    /// </summary>
    public class UIRelationClasseMetierEtRelationClasseMetierFiltree
    {
        public string Libelle { get; set; }

        /// <summary>
        /// Nullable, so an entry can leave the child cardinality unset.
        /// </summary>
        public EnumCardinalite? CardinaliteEnfant { get; set; }

        public Guid? ClasseMetierParentId { get; set; }

        public Guid Id { get; set; }

        public Guid PerimetreId { get; set; }

        public Guid RelationClasseMetierId { get; set; }
    }
}

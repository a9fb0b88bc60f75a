/*
 * Screen model of one relation from a business class to a child class or n-uple. It holds the ids
 * and change number, the labels of the relation and of both classes, and the relation type. It
 * also holds the child entries as UIDonneeDefinitionOuNuple and the key parts as UICleRelation.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// UIRelation
    /// </summary>
    public class UIRelation
    {
        public Guid Id { get; set; }

        /// <summary>
        /// NumeroModification is nullable, as it is in UICleRelation.
        /// </summary>
        public System.Nullable<long> NumeroModification { get; set; }

        public Guid PerimetreId { get; set; }

        public Guid RelationId { get; set; }

        public string LibelleRelation { get; set; }

        public string LibelleClasseMere { get; set; }

        public string LibelleClasseFille { get; set; }

        public Guid ClasseOuNupleEnfantId { get; set; }

        public Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeRelation TypeRelation { get; set; }

        public List<UIDonneeDefinitionOuNuple> ListDonneesEnfant { get; set; }

        public List<UICleRelation> ListeClesRelation { get; set; }

        /// <summary>
        /// CleModifiable is a RightType value, not a boolean.
        /// </summary>
        public Lanlavik.Rights.RightType CleModifiable { get; set; }
    }
}

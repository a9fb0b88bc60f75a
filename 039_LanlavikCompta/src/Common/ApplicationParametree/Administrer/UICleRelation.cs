/*
 * Describes one participant of a relation key: the relation, the participating data definition or
 * n-uple with its code and type, and its key flags. UIRelation keeps a list of these in
 * ListeClesRelation.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// UICleRelation
    /// </summary>
    public class UICleRelation
    {
        public Guid Id { get; set; }

        public long? NumeroModification { get; set; }

        public Guid PerimetreId { get; set; }

        public Guid RelationId { get; set; }

        /// <summary>
        /// Both participant ids are nullable, and nothing in this type requires exactly one of them
        /// to be set.
        /// </summary>
        public Guid? DonneeIdParticipante { get; set; }

        public Guid? NupleIdParticipante { get; set; }

        public string CodeDonneeOuRelationNuple { get; set; }

        public bool? EstDonneeDefinition { get; set; }

        public EnumTypeDonnee? TypeDonnee { get; set; }

        public bool? EstPartieDeCle { get; set; }

        /// <summary>
        /// Ordre is nullable, so any sort on it must handle missing positions.
        /// </summary>
        public int? Ordre { get; set; }

        public bool? EstElligibleCleRelative { get; set; }
    }
}

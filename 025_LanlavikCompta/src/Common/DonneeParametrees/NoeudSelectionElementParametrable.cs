/*
 * Data contract for one node of a selection tree of parameterizable elements: identifiers (Id,
 * PerimetreId, ProcessusId), display Code and Libelle, element kind and data type, and Filtre,
 * Racine and Formule strings. Nodes nest through NoeudsEnfants and point back through Parent.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.DonneeParametrees
{
    /// <summary>
    /// NoeudSelectionElementParametrable
    /// </summary>
    [DataContract]
    public class NoeudSelectionElementParametrable
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public Guid PerimetreId { get; set; }

        [DataMember]
        public EnumTypeElement TypeElement { get; set; }

        [DataMember]
        public bool EstSingleton { get; set; }

        [DataMember]
        public EnumTypeClasseMappage? TypeClasseMappage { get; set; }

        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Libelle { get; set; }

        [DataMember]
        public Guid ProcessusId { get; set; }

        [DataMember]
        public EnumTypeDonnee? TypeDeDonne { get; set; }

        [DataMember]
        public string Filtre { get; set; }

        [DataMember]
        public bool? EstNoeudSelectionnable { get; set; }

        /// <summary>
        /// Each child is itself a NoeudSelectionElementParametrable, so the tree can be of any
        /// depth.
        /// </summary>
        [DataMember]
        public List<NoeudSelectionElementParametrable> NoeudsEnfants { get; set; }

        /// <summary>
        /// Back link up the tree, serialized like the children list.
        /// </summary>
        [DataMember]
        public NoeudSelectionElementParametrable Parent { get; set; }

        [DataMember]
        public string Racine { get; set; }

        [DataMember]
        public bool? EstIssuRelationMultiple { get; set; }

        [DataMember]
        public string Formule { get; set; }
    }
}

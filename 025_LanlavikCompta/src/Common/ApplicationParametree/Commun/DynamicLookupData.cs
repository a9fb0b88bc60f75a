/*
 * Describes a dynamic lookup: the target class or n-tuple, the columns shown when expanded and
 * when collapsed, the element type, and a display formula held as a Noeud tree.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// DynamicLookupData
    /// </summary>
    [DataContract]
    public class DynamicLookupData
    {
        [DataMember]
        public Guid ClasseMetierOuNupleId { get; set; }

        /// <summary>
        /// The expanded and collapsed column lists are separate, so each view can show different
        /// columns.
        /// </summary>
        [DataMember]
        public List<DonneeDefinitionPourUtilisation> ListeColonneAfficheeLookupDepliee { get; set; }

        [DataMember]
        public List<DonneeDefinitionPourUtilisation> ListeColonneAfficheeLookupEnroulee { get; set; }

        [DataMember]
        public EnumTypeElement TypeLookup { get; set; }

        [DataMember]
        public Noeud FormuleAffichage { get; set; }
    }
}

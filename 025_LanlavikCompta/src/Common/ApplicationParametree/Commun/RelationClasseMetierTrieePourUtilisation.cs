/*
 * Data contract for one sort entry: FormuleTri holds the sort expression as a Noeud tree, SensTri
 * the direction and Ordre an integer position, all three serialized under their property names.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// RelationClasseMetierTrieePourUtilisation
    /// </summary>
    [DataContract]
    public class RelationClasseMetierTrieePourUtilisation
    {
        [DataMember]
        public Noeud FormuleTri { get; set; }

        [DataMember]
        public int Ordre { get; set; }

        [DataMember]
        public EnumSensTri SensTri { get; set; }
    }
}

/*
 * Outcome of a harmonisation for one mapping kind: mappings processed and not processed, typed by
 * TCorrespondance, which must derive from CorrespondanceHarmo, plus the exercises handled.
 */
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
    [DataContract]
    public class ResultatHarmonisation<TCorrespondance> where TCorrespondance: CorrespondanceHarmo
    {
        [DataMember]
        public List<TCorrespondance> ListeCorrespondanceTraitees { get; set; }

        [DataMember]
        public List<TCorrespondance> ListeCorrespondanceNonTraitees { get; set; }

        [DataMember]
        public List<Exercice> ListeExerciceTraites { get; set; }
    }
}

/*
 * Base of every code mapping kind: an old code to replace by a new one, whether to delete the old
 * code, an order number tagged as key, and the exercise ids already processed.
 */
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
    [DataContract]
    public class CorrespondanceHarmo
    {
        [DataMember]
        public string AncienCode { get; set; }

        [DataMember]
        public string NouveauCode { get; set; }

        [DataMember]
        public bool EstSupprimerAncienCode { get; set; }

        [DataMember, Key]
        public int Ordre { get; set; }

        [DataMember]
        public List<Guid> ListeExerciceTraites { get; set; }
    }
}

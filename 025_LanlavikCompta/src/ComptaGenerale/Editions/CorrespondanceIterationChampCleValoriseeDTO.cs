/*
 * Two data contracts: one links a key field to an iteration name and a temp-table suffix, the
 * other pairs that link with an optional Guid.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    [DataContract]
    public class CorrespondanceIterationChampCle
    {
        [DataMember]
        public string ChampCle { get; set; }

        [DataMember]
        public string NomIteration { get; set; }


        [DataMember]
        public string SuffixeTableTempo { get; set; }

    }

    [DataContract]
    public class CorrespondanceIterationChampCleValorisee
    {
        /// <summary>
        /// Nullable, so null marks a link that carries no value.
        /// </summary>
        [DataMember]
        public Guid? Valeur { get; set; }

        [DataMember]
        public CorrespondanceIterationChampCle CorrespondanceIterationChampCle { get; set; }
    }
}

/*
 * One journal search across the interop boundary. Orders 0 to 2 hold the journal, company and
 * exercise codes being searched, order 3 flags whether the journal was found, and orders 4 to 9
 * carry its details. The empty namespace and explicit orders fix the element names and sequence.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Interop
{
    [DataContract(Namespace = "")]
    public class RechercheJournalInteropEntity
    {
        [DataMember(Order = 0)]
        public string CodeJournalRecherche { get; set; }

        [DataMember(Order = 1)]
        public string CodeSocieRecherche { get; set; }

        [DataMember(Order = 2)]
        public int CodeExoRecherche { get; set; }

        [DataMember(Order = 3)]
        public bool EstJournalTrouve { get; set; }

        [DataMember(Order = 4)]
        public string LibelleJournal { get; set; }

        [DataMember(Order = 5)]
        public string ClasseJournal { get; set; }

        [DataMember(Order = 6)]
        public string TypeJournal { get; set; }

        /// <summary>
        /// Not nullable, so when it is never assigned it still serializes, as DateTime.MinValue.
        /// </summary>
        [DataMember(Order = 7)]
        public DateTime DateClotureJournal { get; set; }

        [DataMember(Order = 8)]
        public string CptContrepartie { get; set; }

        [DataMember(Order = 9)]
        public bool EstMensuel { get; set; }

        [DataMember(Order = 10)]
        public bool RechercheDansEtalon { get; set; }
    }
}

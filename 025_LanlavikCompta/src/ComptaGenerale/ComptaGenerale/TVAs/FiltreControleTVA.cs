/*
 * Filter for a VAT control. It holds a date range, a declaration and a dossier, a flag for
 * excluding the opening-entries journal, and account intervals.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    [DataContract]
    public class FiltreControleTVA
    {
        #region Properties

        [DataMember]
        public DateTime DateDebutControle { get; set; }

        [DataMember]
        public DateTime DateFinControle { get; set; }

        [DataMember]
        public Guid DeclarationTVAId { get; set; }

        [DataMember]
        public Guid DossierId { get; set; }

        [DataMember]
        public bool EstJournalANouveauExclu { get; set; }

        /// <summary>
        /// Holds IntervalleCompte items and stays null until a caller assigns the list.
        /// </summary>
        [DataMember]
        public List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleCompte> ListeIntervalleCompte { get; set; }

        #endregion Properties
    }
}

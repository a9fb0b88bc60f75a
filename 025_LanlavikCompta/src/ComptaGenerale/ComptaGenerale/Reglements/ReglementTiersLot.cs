/*
 * Describes a batch of third-party payments in a dossier: its key id, tiers type, payment account,
 * payment type and status, the generation date, an optional due-date window, processing flags,
 * transfer dates, and the due items it covers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.CFGIP.General.Reglements;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    [DataContract]
    public class ReglementTiersLot
    {
        [DataMember]
        public System.Guid DossierId { get; set; }
        [DataMember, Key]
        public System.Guid Id { get; set; }
        [DataMember]
        public Enumerations.ReglementTypeTiers TypeTiers { get; set; }
        [DataMember]
        public Guid CompteReglementId { get; set; }
        [DataMember]
        public TypeReglement TypeReglement { get; set; }
        [DataMember]
        public StatutReglementEcheance StatutReglement { get; set; }
        [DataMember]
        public DateTime? DateGeneration { get; set; }
        [DataMember]
        public DateTime? DateDebutEcheance { get; set; }
        [DataMember]
        public DateTime? DateFinEcheance { get; set; }
        [DataMember]
        public bool EstDetailMvtsTiers { get; set; }
        [DataMember]
        public bool EstGenererUnRrgltParTiers { get; set; }
        [DataMember]
        public DateTime? DateEcheanceTraite { get; set; }
        [DataMember]
        public DateTime? DateVirement { get; set; }
        [DataMember]
        public DateTime? DateExecutionVirement { get; set; }
        /// <summary>
        /// NbEcheances and Montant are plain settable values, not computed from ListeEcheances, so
        /// nothing in this class keeps them in step with the list, which may also be null.
        /// </summary>
        [DataMember]
        public int NbEcheances { get; set; }
        [DataMember]
        public decimal Montant { get; set; }
        [DataMember]
        public List<EcheanceMouvement> ListeEcheances { get; set; }
    }
}

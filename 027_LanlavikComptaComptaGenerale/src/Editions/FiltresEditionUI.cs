/*
 * Carries the filters for an edition across serialization: the folder and domain, the entry class,
 * the current period N with optional N-1 and N-2 periods, and three situation identifiers. No
 * member sets an Order, so DataContractSerializer writes them alphabetically, starting with
 * ChargerEtatCtrlCoherence.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    [DataContract]
    public class FiltresEditionUI
    {
        [DataMember]
        public ClasseEcritureEtat ClasseEcriture { get; set; }

        [DataMember]
        public bool GestionExtraComptable { get; set; }

        [DataMember]
        public DateTime DateDebutN { get; set; }

        /// <summary>
        /// These dates are nullable, unlike DateDebutN and DateFinN. The Est...Selectionne flags
        /// are separate values, so a date can be present while its period is not selected.
        /// </summary>
        [DataMember]
        public DateTime? DateDebutNMoinsDeux { get; set; }

        [DataMember]
        public DateTime? DateDebutNMoinsUn { get; set; }

        [DataMember]
        public DateTime DateFinN { get; set; }

        [DataMember]
        public DateTime? DateFinNMoinsDeux { get; set; }

        [DataMember]
        public DateTime? DateFinNMoinsUn { get; set; }

        [DataMember]
        public Guid DossierId { get; set; }

        [DataMember]
        public bool EstNMoinsDeuxSelectionne { get; set; }

        [DataMember]
        public bool EstNMoinsUnSelectionne { get; set; }

        [DataMember]
        public int DomaineId { get; set; }

        [DataMember]
        public Guid SituationPId { get; set; }

        [DataMember]
        public Guid SituationP1Id { get; set; }

        [DataMember]
        public Guid SituationP2Id { get; set; }

        /// <summary>
        /// Has three states: true, false, or null when no value was given.
        /// </summary>
        [DataMember]
        public Nullable<bool> ChargerEtatCtrlCoherence { get; set; }
    }
}

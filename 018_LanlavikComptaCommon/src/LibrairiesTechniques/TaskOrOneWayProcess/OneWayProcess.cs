/*
 * Data contract describing a one-way process as it runs. It holds the domain, identifier, creation
 * and update dates, treatment type, business result, title and status. Step progress is kept as a
 * current step label, a current number and a total. It also records whether the process can be
 * interrupted, when a stop was requested, whether it is stopping, the computer name and the user
 * code.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Data;
using Lanlavik.Data.Process;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.TaskOrOneWayProcess
{
    [DataContract]
    public class OneWayProcess
    {
        [DataMember]
        public int DomainId { get; set; }

        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public DateTime CreationDate { get; set; }

        [DataMember]
        public DateTime UpdateDate { get; set; }

        [DataMember]
        public EnumTreatmentType TreatmentType { get; set; }

        [DataMember]
        public BusinessResult BusinessResult { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public WorkStateProcessus Status { get; set; }

        [DataMember]
        public string CurrentStepLabel { get; set; }

        /// <summary>
        /// CurrentStepNumber over TotalStepNumber gives progress, for example 3 of 12. Nothing here
        /// checks that the current value stays within the total.
        /// </summary>
        [DataMember]
        public int TotalStepNumber { get; set; }

        [DataMember]
        public int CurrentStepNumber { get; set; }

        /// <summary>
        /// Flag de traitement interruptible
        /// </summary>
        [DataMember]
        public bool IsCancelable { get; set; }

        /// <summary>
        /// Date de la demande d'arrêt du traitement
        /// </summary>
        [DataMember]
        public DateTime? CancellationRequestDate { get; set; }

        /// <summary>
        /// Etat d'interruption du traitement
        /// </summary>
        [DataMember]
        public bool? IsCanceling { get; set; }

        [DataMember]
        public string ComputerName { get; set; }

        /// <summary>
        /// Code utilisateur ayant pris en charge la tâche
        /// </summary>
        [DataMember]
        public string UserCode { get; set; }
    }
}

using System;
using System.Runtime.Serialization;

namespace Lanlavik.Data.Task
{
    /// <summary>
    /// Paramétrage d'une tâche planifiée : commande lancée, début, récurrence (minutes, mois ou jours de la
    /// semaine) et état.
    /// </summary>
    [DataContract]
    public class ScheduledTaskSetting
    {
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Identifiant du type de la tâche.
        /// </summary>
        [DataMember]
        public Guid TaskId { get; set; }

        [DataMember]
        public string LaunchingCommand { get; set; }

        [DataMember]
        public string LaunchingParameters { get; set; }

        [DataMember]
        public DateTime BeginDate { get; set; }

        [DataMember]
        public bool IsDisabled { get; set; }

        [DataMember]
        public TaskPriority Priority { get; set; }

        /// <summary>
        /// Jeton d'authentification de la tâche.
        /// </summary>
        [DataMember]
        public string Token { get; set; }

        /// <summary>
        /// Récurrence en minutes.
        /// </summary>
        [DataMember]
        public short? MinutesFrequency { get; set; }

        /// <summary>
        /// Récurrence en mois.
        /// </summary>
        [DataMember]
        public short? MonthsFrequency { get; set; }

        /// <summary>
        /// Jours de la semaine d'une récurrence hebdomadaire.
        /// </summary>
        [DataMember]
        public DaysOfWeek? DaysOfWeek { get; set; }

        [DataMember]
        public DateTime? NextExecutionDate { get; set; }
    }
}

using System;
using System.Runtime.Serialization;
using Lanlavik.Progiciel.Data.Domain;

namespace Lanlavik.Data.Task
{
    /// <summary>
    /// Description de la tâche en attente de traitement
    /// </summary>
    [DataContract]
    public class QueueTaskDescription
    {
        /// <summary>
        /// Initialisation d'une nouvelle instance de la classe <see cref="QueueTaskDescription" />
        /// </summary>
        public QueueTaskDescription()
        {
        }

        /// <summary>
        /// ReferenceId in the SERVER database
        /// </summary>
        [DataMember]
        public int DomainId { get; set; }

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the task identifier.
        /// </summary>
        /// <value>The task identifier.</value>
        [DataMember]
        public Guid TaskId { get; set; }

        /// <summary>
        /// Gets or sets the type of the queue task.
        /// </summary>
        /// <value>The type of the queue task.</value>
        [DataMember]
        public Guid TaskTypeId { get; set; }

        /// <summary>
        /// Gets or sets the status.
        /// </summary>
        /// <value>The status.</value>
        [DataMember]
        public QueueTaskStatus StatusId { get; set; }

        /// <summary>
        /// Gets or sets the owner.
        /// </summary>
        [DataMember]
        public Guid? OwnerId { get; set; }

        /// <summary>
        /// Infos on the owner of the task
        /// </summary>
        [DataMember]
        public string OwnerInfos { get; set; }

        /// <summary>
        /// Gets or sets the resulting treatment report identifier.
        /// </summary>
        [DataMember]
        public Guid TreatmentReportId { get; set; }

        /// <summary>
        /// Gets or sets the XML parameters recieved.
        /// </summary>
        [DataMember]
        public string Parameters { get; set; }

        /// <summary>
        /// User in charge of this task declaration
        /// </summary>
        [DataMember]
        public User User { get; set; }
    }
}

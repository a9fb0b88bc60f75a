using System;
using System.Runtime.Serialization;

namespace Lanlavik.Data.Task
{
    /// <summary>
    /// Paramètres de l'ajout d'une tâche dans la file des tâches à traiter
    /// </summary>
    [DataContract]
    public class AddTaskInQueueParameters
    {
        /// <summary>
        /// Identifiant de la tâche ajoutée
        /// </summary>
        [DataMember]
        public Guid TaskId { get; set; }

        /// <summary>
        /// Commande de lancement de la tâche
        /// </summary>
        [DataMember]
        public string LaunchingCommand { get; set; }

        /// <summary>
        /// Paramètres de lancement de la tâche
        /// </summary>
        [DataMember]
        public string LaunchingParameters { get; set; }

        /// <summary>
        /// Jeton d'authentification transmis en clair à la file des tâches
        /// </summary>
        [DataMember]
        public string Token { get; set; }
    }
}

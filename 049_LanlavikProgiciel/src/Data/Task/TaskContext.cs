using System;
using System.Security;

namespace Lanlavik.Progiciel.Data.Task
{
    /// <summary>
    /// Contexte d'exécution d'une tâche de la file d'attente : la tâche, sa file et l'utilisateur qui l'a lancée.
    /// </summary>
    public class TaskContext
    {
        /// <summary>
        /// Identifiant de la tâche.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Identifiant de la file d'attente de la tâche.
        /// </summary>
        public Guid QueueId { get; set; }

        /// <summary>
        /// Identifiant de l'utilisateur.
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// Identifiant de connexion de l'utilisateur.
        /// </summary>
        public string UserLogin { get; set; }

        /// <summary>
        /// Mot de passe de l'utilisateur.
        /// </summary>
        public SecureString UserPassword { get; set; }
    }
}

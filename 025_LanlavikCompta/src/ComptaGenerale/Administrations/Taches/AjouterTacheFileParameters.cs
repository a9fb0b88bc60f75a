using System;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Taches
{
    /// <summary>
    /// Paramètres de la méthode AjouterTacheFile
    /// </summary>
    public class AjouterTacheFileParameters
    {
        /// <summary>
        /// Obtiens ou définis l'identitfiant de la tâche
        /// </summary>
        public Guid IdTache
        {
            // Left unassigned, this Guid stays Guid.Empty, so each task identifier must be set
            // explicitly.
            get;
            set;
        }

        /// <summary>
        /// Obtiens ou définit la commande de lancement
        /// </summary>
        public string CommandeLancement
        {
            get;
            set;
        }

        /// <summary>
        /// Obtiens ou définit les paramètres d'appel
        /// </summary>
        public string ParametresLancement
        {
            // Call parameters travel as one string, separate from the launch command.
            get;
            set;
        }

        /// <summary>
        /// Obtiens ou définit le token d'appel
        /// </summary>
        public string Token
        {
            // Call token is carried as a plain string with the other parameters.
            get; set;
        }
    }
}

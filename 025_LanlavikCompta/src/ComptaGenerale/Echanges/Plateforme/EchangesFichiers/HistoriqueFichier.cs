using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers
{
    /// <summary>
    /// One sending of a file to the platform. DomaineUtilisateurId is the domain of the sending
    /// user and may differ from the domain of the folder that holds the file.
    /// </summary>
    public class HistoriqueFichier
    {
        /// <summary>
        /// Identifiant unique de l'envoi du fichier
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// Date d'envoi du fichier sur la plateforme
        /// </summary>
        public DateTime DateEnvoi { get; set; }
        /// <summary>
        /// Domaine dont l'utilisateur fait partie
        /// </summary>
        public int DomaineUtilisateurId { get; set; }
        /// <summary>
        /// Le login de l'utilisateur qui a envoyé le fichier sur la plateforme
        /// </summary>
        public string CodeUtilisateur { get; set; }
        /// <summary>
        /// Le nom complet de l'utilisateur qui a envoyé le fichier sur la plateforme
        /// </summary>
        public string NomUtilisateur { get; set; }
    }
}

using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    /// <summary>
    /// Objet utilisé comme valeur de retour d'une méthode qui va intégrer les récipients sur le collab.
    /// </summary>
    public class RetourIntegrationModifCollaboratif
    {
        /// <summary>
        /// Date synchro récupérée de l'EntiteSynchro à enregistrer.
        /// </summary>
        public DateTime DateSynchro { get; set; }

        /// <summary>
        /// DossierId récupéré de l'EntiteSynchro à enregistrer.
        /// </summary>
        public Guid EntrepriseId { get; set; }

        /// <summary>
        /// Renseigné à True si l'intégration s'est bien déroulée, et à False s'il y a eu une erreur.
        /// Renseigné à True si CoherenceInfoSynchro retourne True et que le récipient a bien été correctement intégré à la base, et à False autrement.
        /// </summary>
        public bool EstSucces { get; set; }

        /// <summary>
        /// Identifiant du message de synchro en cours => XX - Remplacé par le trigramme prestataire en config + '_' + ID du récipient
        /// </summary>
        public Guid IdentifiantEchange { get; set; }

        /// <summary>
        /// Contenu du rapport de traitement
        /// </summary>
        public string ContenuRapportTraitement { get; set; }
    }
}

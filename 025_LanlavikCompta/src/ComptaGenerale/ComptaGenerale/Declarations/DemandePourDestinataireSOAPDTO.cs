using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations
{
    /// <summary>
    /// Demande de génération EDI pour un destinataire (enfant d'une demande pour liasse), telle que renvoyée par le service de dépôt.
    /// </summary>
    public class DemandePourDestinataireSOAPDTO
    {
        /// <summary> Identifiant de la demande. </summary>
        public Guid Id { get; set; }

        /// <summary> Code du destinataire. </summary>
        public string CodeDestinataire { get; set; }

        /// <summary> État de la génération. </summary>
        public EtatGenerationEDISOAPDTO EtatGenerationEdi { get; set; }

        /// <summary> Date de dernière mise à jour de la demande. </summary>
        public DateTime DateDerniereMiseAJour { get; set; }

        /// <summary> Référence de la demande auprès du destinataire. </summary>
        public string ReferenceId { get; set; }

        /// <summary> Identifiant de la demande pour liasse parente. </summary>
        public Guid DemandeParenteId { get; set; }
    }
}

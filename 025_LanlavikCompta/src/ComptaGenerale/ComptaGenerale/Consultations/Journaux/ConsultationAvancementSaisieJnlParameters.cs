using System;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux
{
    /// <summary>
    /// Entité regroupant les paramètres du service getAvancementSaisieJnls.
    /// </summary>
    [MessageContract]
    public class ConsultationAvancementSaisieJnlParameters
    {
        /// <summary>
        /// Dossier
        /// </summary>
        [MessageHeader]
        public Guid DossierId
        {
            // Sent as a SOAP header, not in the body; Guid.Empty if left unset.
            get;
            set;
        }

        /// <summary>
        /// Exercice
        /// </summary>
        [MessageHeader]
        public Guid ExerciceId
        {
            get;
            set;
        }
    }
}

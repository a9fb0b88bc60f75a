using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux
{
    /// <summary>
    /// Entité regroupant l'ensemble des ConsultationAvancementSaisieJnl réponses du stream du service getAvancementSaisieJnls
    /// </summary>
    [MessageContract]
    public class ConsultationAvancementSaisieJnlStreaming
    {
        /// <summary>
        /// Liste des consultations avancements saisie journaux retournées par le service
        /// </summary>
        [MessageHeader]
        public List<ConsultationAvancementSaisieJnl> ListConsultationAvancementSaisieJnl
        {
            // The whole list travels in a message header, so its size is bounded by what headers
            // may carry.
            get;
            set;
        }
    }
}

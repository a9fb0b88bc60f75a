using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    /// <summary>
    /// Paramètres pour le Streaming des commentaires
    /// </summary>
    [MessageContract]
    public class ParametresCommentaireStreaming
    {
        /// <summary>
        /// Dossier id
        /// </summary>
        [MessageHeader]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Periode id
        /// </summary>
        [MessageHeader]
        public Guid PeriodeId { get; set; }

        /// <summary>
        /// Liste des comptes Id
        /// </summary>
        [MessageHeader]
        public List<Guid> ListeCompteId { get; set; }

    }
}

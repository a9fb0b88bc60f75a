using System;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux
{
    /// <summary>
    /// Entité regroupant les paramètres du service GetListLastEcrituresByJournal
    /// </summary>
    [MessageContract]
    public class FiltresConsultationMvtJnl
    {
        /// <summary>
        /// Journal
        /// </summary>
        [MessageHeader]
        public Guid? JournalId
        {
            // Null means no journal was chosen.
            get;
            set;
        }

        /// <summary>
        /// Flag contenant au moins un commentaire d’écriture :
        /// - si vrai, seules les écritures qui ont au moins un commentaire sont retournés
        /// - si faux, on retourne toutes les écritures
        /// </summary>
        [MessageHeader]
        public bool PossedeCommentaireEcri
        {
            // False by default, so unless set, all entries are returned.
            get;
            set;
        }

        /// <summary>
        /// Type d'écriture (ecriture normale, ecriture d'a-nouveau).
        /// </summary>
        [MessageHeader]
        public ClasseEcriture? TypeEcriture
        {
            // Null leaves the entry class unset.
            get;
            set;
        }
    }
}

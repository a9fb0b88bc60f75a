using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Informations annexes pour la mise à jour du modèle.
    /// </summary>
    [DataContract]
    public class SaisieEcrituresInfosAnnexesModele
    {
        /// <summary>
        /// Identifiant du dossier.
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant du modèle duquel provient l'écriture.
        /// </summary>
        [DataMember]
        public Guid ModeleId { get; set; }

        /// <summary>
        /// Date d'échéance de l'écriture.
        /// </summary>
        [DataMember]
        public DateTime? DateEcheance { get; set; }

        /// <summary>
        /// Indique si la date d'échéance du modèle doit être mise à jour.
        /// </summary>
        [DataMember]
        public bool EstDateEcheanceAMettreAJour { get; set; }
    }
}

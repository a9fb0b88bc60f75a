using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    /// <summary>
    /// Commentaires d'un relevé de caisse
    /// </summary>
    [DataContract]
    public class ReleveCommentaire
    {
        /// <summary> Identifiant du relevé. </summary>
        [DataMember]
        public Guid ReleveCaisseId { get; set; }

        /// <summary> Identifiant du dossier. </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary> Domaine. </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary> Identifiant de la caisse. </summary>
        [DataMember]
        public Guid CaisseId { get; set; }

        /// <summary> Justificatif de l'écart. </summary>
        [DataMember]
        public string JustificatifEcart { get; set; }

        /// <summary> Commentaire en l'absence d'activité. </summary>
        [DataMember]
        public string CommentaireAucuneActivite { get; set; }

        /// <summary> Commentaire du relevé. </summary>
        [DataMember]
        public string CommentaireReleve { get; set; }
    }
}

using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// Query parameters for listing account links within one folder and fiscal year.
    /// </summary>
    [DataContract]
    public class LienCompteCompteBancaireParam
    {
        [DataMember]
        public Guid DossierId { get; set; }

        [DataMember]
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Both dates are optional, so a missing bound leaves that side of the range open.
        /// </summary>
        [DataMember]
        public DateTime? DateDebut { get; set; }

        [DataMember]
        public DateTime? DateFin { get; set; }

        /// <summary>Détermine si on affiche uniquement les comptes avec opération ou tous les comptes</summary>
        [DataMember]
        public bool AfficherTousLesComptesCandidat { get; set; }

        /// <summary>Détermine s'il y a au moins une opération dans l'exercice</summary>
        [DataMember]
        public bool ComptesAvecOperation { get; set; }
    }
}

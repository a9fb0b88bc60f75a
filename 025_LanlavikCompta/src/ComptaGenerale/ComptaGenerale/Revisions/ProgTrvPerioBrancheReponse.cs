using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    /// <summary>
    /// classe représentant les informations nécessaire pour une reponse d'une branche
    /// </summary>
    [DataContract]
    public class ProgTrvPerioBrancheReponse
    {
        /// <summary>
        /// Recupere ou definit le domaine
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// Recupere ou definit le dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Recupere ou definit le period de la reponse
        /// </summary>
        [DataMember]
        public Guid PeriodeId { get; set; }

        /// <summary>
        /// Recupere ou definit la branche de la reponse
        /// </summary>
        [DataMember]
        public Guid BrancheId { get; set; }

        /// <summary>
        /// Recupere ou definit la valeur de la condition d'affichage de la branche
        /// </summary>
        [DataMember]
        public bool ValeurConditionAffichage { get; set; }

        /// <summary>
        /// Recupere ou definit la valeur de la condition d'affichage de du visa automatique
        /// </summary>
        [DataMember]
        public bool ValeurConditionVisaAuto { get; set; }

        /// <summary>
        /// Recupere ou definit la valeur de la condition d'affichage de du visa manuel
        /// </summary>
        [DataMember]
        public bool ValeurConditionVisaManuel { get; set; }

        /// <summary>
        /// Recupere ou definit si la branche possede des documents associés
        /// </summary>
        [DataMember]
        public bool PossedeDocumentAssocie { get; set; }

        /// <summary>
        /// Recupere ou definit la liste des documents associés
        /// </summary>
        [DataMember]
        public List<string> ListeDocuments { get; set; }

        /// <summary>
        /// Recupere ou definit la liste des commentaires 
        /// </summary>
        [DataMember]
        public List<ProgTrvPerioBrancheCommentaire> ListeCommentaire { get; set; }

        /// <summary>
        /// Recupere ou definit la liste des visa
        /// </summary>
        [DataMember]
        public List<ProgTrvPerioBrancheVisa> ListeVisa { get; set; }
    }
}

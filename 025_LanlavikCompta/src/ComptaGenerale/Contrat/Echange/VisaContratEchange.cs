using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Echange
{
    /// <summary>
    /// Classe représentant l'objet d'échange des Visas du contrat
    /// </summary>
    [DataContract]
    public class VisaContratEchange 
    {
        #region Propriétés
        /// <summary>
        /// Code du contrat associé au visa
        /// </summary>
        [DataMember]
        public Guid ContratId { get; set; }
        /// <summary>
        /// Date de référence associée au visa
        /// </summary>
        [DataMember]
        public DateTime DateReference { get; set; }
        /// <summary>
        /// Collaborateur associé à la pose du visa
        /// </summary>
        [DataMember]
        public string CollaborateurPoseVisa { get; set; }
        /// <summary>
        /// Collaborateur associé au retrait du visa
        /// </summary>
        [DataMember]
        public string CollaborateurRetraitVisa { get; set; }
        /// <summary>
        /// Date de la pose du visa
        /// </summary>
        [DataMember]
        public DateTime? DatePoseVisa { get; set; }
        /// <summary>
        /// Date du retrait du visa
        /// </summary>
        [DataMember]
        public DateTime? DateRetraitVisa { get; set; }
        /// <summary>
        /// Etat du contrat sur la période référencée par <c>DateReference</c>
        /// </summary>
        [DataMember]
        public bool? Vise { get; set; }
        #endregion
    }
}

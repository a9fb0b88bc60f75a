using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Echange
{
    /// <summary>
    /// Classe représentant l'objet d'échange des Visas du module contrat
    /// </summary>
    [DataContract]
    public class VisaModuleContratEchange 
    {
        #region Propriétés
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
        /// Commentaire associé au visa
        /// </summary>
        [DataMember]
        public string Commentaire { get; set; }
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

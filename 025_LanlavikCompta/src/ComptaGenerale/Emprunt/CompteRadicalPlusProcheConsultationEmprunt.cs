using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Données du compte emprunt et du radical plus proche pour une consultation via webservice lié à l'emprunt
    /// </summary>
    [DataContract]
    public class CompteRadicalPlusProcheConsultationEmprunt
    {
        /// <summary>
        /// Compte emprunt
        /// </summary>
        [DataMember]
        public string Compte { get; set; }

        /// <summary>
        /// Id de la caractéristique compte
        /// </summary>
        [DataMember]
        public Guid IdCpt { get; set; }

        /// <summary>
        /// Id de la caractéristique radical
        /// </summary>
        [DataMember]
        public Guid IdRad { get; set; }

        /// <summary>
        /// Libelle du radical utilisé
        /// </summary>
        [DataMember]
        public string LibelleRadical { get; set; }

        /// <summary>
        /// Radical utilisé
        /// </summary>
        [DataMember]
        public string Radical { get; set; }
    }
}

using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise
{
    /// <summary>
    /// Entreprise proposée au choix d'une entreprise
    /// </summary>
    [DataContract]
    public class EntiteChoixEntrepriseV1
    {
        /// <summary>
        /// Identifiant de l'entreprise
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Code de l'entreprise
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Identification de l'entreprise
        /// </summary>
        [DataMember]
        public string Identification { get; set; }

        /// <summary>
        /// Nom commercial
        /// </summary>
        [DataMember]
        public string NomCommercial { get; set; }
    }
}

using System;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Radical emprunt en consultation, avec ses valeurs par situation
    /// </summary>
    [DataContract]
    public class RadicalConsultationEmprunt
    {
        /// <summary>
        /// Identifiant du radical
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Code du radical
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Libellé du radical
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Valeurs du module emprunt (non officielles)
        /// </summary>
        [DataMember]
        public ValeurParSituationConsultationEmprunt ValeursModuleEmprunt { get; set; }

        /// <summary>
        /// Valeurs de la comptabilité générale (officielles)
        /// </summary>
        [DataMember]
        public ValeurParSituationConsultationEmprunt ValeursModuleComptabiliteGenerale { get; set; }
    }
}

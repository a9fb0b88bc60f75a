using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.External.ComptaGenerale.Ecritures.Parametrages;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// Compte de relevé bancaire d'un dossier
    /// </summary>
    [DataContract]
    public class CptReleveBancaireV1
    {
        /// <summary>
        /// Identifiant du compte de relevé
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant du domaine
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// Identifiant du compte comptable
        /// </summary>
        [DataMember]
        public Guid CompteId { get; set; }

        /// <summary>
        /// Numéro du compte comptable
        /// </summary>
        [DataMember]
        public string Compte { get; set; }

        /// <summary>
        /// Libellé du compte comptable
        /// </summary>
        [DataMember]
        public string LibelleCompte { get; set; }

        /// <summary>
        /// Identifiant du compte bancaire
        /// </summary>
        [DataMember]
        public Guid CompteBancaireId { get; set; }

        /// <summary>
        /// Identifiant du compte auprès de la banque
        /// </summary>
        [DataMember]
        public string Identifiant { get; set; }

        /// <summary>
        /// Identifiant interne du compte
        /// </summary>
        [DataMember]
        public string IdentifiantInterne { get; set; }

        /// <summary>
        /// Date de début
        /// </summary>
        [DataMember]
        public DateTime? DateDebut { get; set; }

        /// <summary>
        /// Date de fin
        /// </summary>
        [DataMember]
        public DateTime? DateFin { get; set; }

        /// <summary>
        /// Provenance des relevés
        /// </summary>
        [DataMember]
        public ProvenanceReleveBancaireV1 ProvenanceReleveBancaire { get; set; }
    }
}

using Lanlavik.Compta.Common.DonneeParametrees;
using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents
{
    /// <summary>
    /// Firm part of the permanent file, exchanged as a data contract and exposed to queries under
    /// the mapped name "DPGIEntreprise". CodeGroupe and LibelleGroupe go together and may be empty
    /// when the firm belongs to no group. DateAdhesion is not nullable, so an unset value travels
    /// as DateTime.MinValue. DateAttestation is nullable and stays null when no change of centre
    /// was attested.
    /// </summary>
    [DataContract]
    [MappingName(Name = "DPGIEntreprise")]
    [Queryable(Value = true)]
    public class DPGIEntreprise
    {
        /// <summary>
        /// Identifiant du DPGIEntreprise
        /// </summary>
        [Key]
        [DataMember]
        public Guid Id { get; set; }
        /// <summary>
        /// Code du groupe auquel appartient l'entreprise<br></br>
        /// Non renseigné s'il n'y a pas de groupe
        /// </summary>
        [DataMember]
        [MappingName(Name = "CodeGroupe")]
        public string CodeGroupe { get; set; }

        /// <summary>
        /// Code secteur de l'entreprise
        /// </summary>
        [DataMember]
        [MappingName(Name = "CodeSecteur")]
        public string CodeSecteur { get; set; }

        /// <summary>
        /// Date d'adhésion au centre de gestion
        /// </summary>
        [DataMember]
        [MappingName(Name = "DateAdhesion")]
        public DateTime DateAdhesion { get; set; }

        /// <summary>
        /// Libellé du groupe de l'entreprise
        /// </summary>
        [DataMember]
        [MappingName(Name = "LibelleGroupe")]
        public string LibelleGroupe { get; set; }

        /// <summary>
        /// Libellé du secteur de l'entreprise
        /// </summary>
        [DataMember]
        [MappingName(Name = "LibelleSecteur")]
        public string LibelleSecteur { get; set; }

        /// <summary>
        /// Date de changement de centre attestée
        /// </summary>
        [DataMember]
        [MappingName(Name = "DateAttestation")]
        public DateTime? DateAttestation { get; set; }

        /// <summary>
        /// Site de l'entreprise
        /// </summary>
        [DataMember]
        [MappingName(Name = "Site")]
        public DPSite Site { get; set; }
    }
}

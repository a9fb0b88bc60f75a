using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.External.Administrations.Etalons;

namespace Lanlavik.Compta.External.Administrations.Dossiers
{
    /// <summary>
    /// Dossier échangé par le service externe des dossiers
    /// </summary>
    [DataContract]
    public class DossierV1
    {
        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Code du dossier
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Le dossier est une entreprise
        /// </summary>
        [DataMember]
        public bool EstEntreprise { get; set; }

        /// <summary>
        /// Le dossier est un étalon
        /// </summary>
        [DataMember]
        public bool EstEtalon { get; set; }

        /// <summary>
        /// Identifiant de l'entreprise
        /// </summary>
        [DataMember]
        public Guid EntrepriseId { get; set; }

        /// <summary>
        /// Date de révision collaborative
        /// </summary>
        [DataMember]
        public DateTime? DateRevisionCollaboratif { get; set; }

        /// <summary>
        /// Identifiant de l'exercice de saisie par défaut
        /// </summary>
        [DataMember]
        public Guid? ExoDefaultSaisieId { get; set; }

        /// <summary>
        /// Identifiant de l'exercice de travail collaboratif
        /// </summary>
        [DataMember]
        public Guid? ExoTravailCollaboratifId { get; set; }

        /// <summary>
        /// Longueur des comptes
        /// </summary>
        [DataMember]
        public int LongueurCompte { get; set; }

        /// <summary>
        /// Nombre de caractères du radical des tiers
        /// </summary>
        [DataMember]
        public int NbCaracRadicalTiers { get; set; }

        /// <summary>
        /// Radical des comptes clients
        /// </summary>
        [DataMember]
        public string CodeRadicalClient { get; set; }

        /// <summary>
        /// Radical des comptes fournisseurs
        /// </summary>
        [DataMember]
        public string CodeRadicalFournisseur { get; set; }

        /// <summary>
        /// Liens du dossier avec ses dossiers étalons
        /// </summary>
        [DataMember]
        public List<LienDossierEtalonV1> ListeLienDossierEtalon { get; set; }
    }
}

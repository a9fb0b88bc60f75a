using System;
using System.Runtime.Serialization;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Names are prefixed PP so they cannot collide with the T-prefixed names of the base Tiers in
    /// the same payload.
    /// </summary>
    [DataContract]
    public class PersonnePhysique : Tiers
    {
        /// <summary>
        /// Date de naissance
        /// </summary>
        [DataMember(Name = "PPA")]
        public DateTime? DateNaissance { get; set; }
        
        /// <summary>
        /// Description de la personne physique
        /// </summary>
        [DataMember(Name = "PPB")]
        public PersonnePhysiqueDescription Description { get; set; }
        
        /// <summary>
        /// Pays de naissance
        /// </summary>
        [DataMember(Name = "PPC")]
        public Pays PaysNaissance { get; set; }
        
        /// <summary>
        /// NIR (numéro d'inscription au répertoire des personnes physiques)
        /// </summary>
        [DataMember(Name = "PPD")]
        public string Nir { get; set; }
        
        /// <summary>
        /// Clé de contrôle calculée à partir du NIR
        /// </summary>
        [DataMember(Name = "PPE")]
        public string CleControleNir { get; set; }
        
        /// <summary>
        /// Prénom
        /// </summary>
        [DataMember(Name = "PPF")]
        public string Prenom { get; set; }
        
        /// <summary>
        /// Nom de naissance
        /// </summary>
        [DataMember(Name = "PPG")]
        public string NomNaissance { get; set; }
        
        /// <summary>
        /// Commune de naissance
        /// </summary>
        [DataMember(Name = "PPH")]
        public string CommuneNaissance { get; set; }

        /// <summary>
        /// Identifiant du département de naissance
        /// </summary>
        [DataMember(Name = "PPI")]
        public string DepartementNaissanceId { get; set; }

        /// <summary>
        /// Département de naissance
        /// </summary>
        [DataMember(Name = "PPJ")]
        public string DepartementNaissance { get; set; }

        /// <summary>
        /// Photo
        /// </summary>
        [DataMember(Name = "PPK")]
        public byte[]  Photo { get; set; }
        
        /// <summary>
        /// Sexe
        /// </summary>
        [DataMember(Name = "PPL")]
        public Sexe? Sexe { get; set; }

        /// <summary>
        /// Code insee de la commune de naissance
        /// </summary>
        [DataMember(Name = "PPM")]
        public string CodeInseeCommuneNaissance { get; set; }

        /// <summary>
        /// Informations de l'utilisateur associé à la personne physique
        /// </summary>
        [DataMember(Name = "PPN")]
        public Utilisateurs.Utilisateur Utilisateur { get; set; }

        /// <summary>
        /// Date de décès de la personne physique
        /// </summary>
        [DataMember(Name = "PPO")]
        public DateTime? DateDeces { get; set; }

        /// <summary>
        /// Date de début d'activité
        /// </summary>
        [DataMember(Name = "PPP")]
        public DateTime? DateDebutActivite { get; set; }

        /// <summary>
        /// Numéro de l'administration fiscale
        /// </summary>
        [DataMember(Name = "PPQ")]
        public string NumeroFiscal { get; set; }
    }
}

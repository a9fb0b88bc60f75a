using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    /// Métadonnées du tiers
    /// </summary>
    /// <remarks>Identique à CFGIP_General/CFG_General/CFG_General/Entites/General/Tiers/TiersComplet.cs</remarks>
    [DataContract]
    public class SaisieCompteInfosTiers
    {
        /// <summary>
        /// Adresse du tiers
        /// </summary>
        [DataMember]
        public Adresse Adresse { get; set; }
        /// <summary>
        /// Code du tiers
        /// </summary>
        [DataMember]
        public string Code { get; set; }
        /// <summary>
        /// Coordonnées du tiers
        /// </summary>
        [DataMember]
        public Coordonnees Coordonnees { get; set; }
        /// <summary>
        /// ID du tiers
        /// </summary>
        [DataMember, Key]
        public Guid Id { get; set; }
        /// <summary>
        /// Informations d'identification liées au tiers
        /// </summary>
        [DataMember]
        public SaisieCompteInfosTiersIdentification InfosIdentification { get; set; }
        /// <summary>
        /// Périmètre d'utilisation du tiers
        /// </summary>
        [DataMember]
        public Guid PerimetreId { get; set; }
        /// <summary>
        /// Rôle du tiers
        /// </summary>
        [DataMember]
        public EnumRoleTiers RoleTiersId { get; set; }
    }

    /// <summary>
    /// Ensemble des informations d'identification du tiers
    /// </summary>
    /// <remarks>Identique à CFGIP_General/CFG_General/CFG_General/Entites/General/Tiers/TiersIdentification.cs</remarks>
    [DataContract]
    public class SaisieCompteInfosTiersIdentification
    {
        /// <summary>
        /// Catégorie juridique du tiers
        /// </summary>
        [DataMember]
        public string CategorieJuridiqueCodeInsee { get; set; }
        /// <summary>
        /// Nom commercial du tiers (usage libre)
        /// </summary>
        [DataMember]
        public string NomCommercial { get; set; }
        /// <summary>
        /// Nom / dénomination du tiers pour une personne morale, nom de famille pour une personne physique
        /// </summary>
        [DataMember]
        public string NomDenomination { get; set; }
        /// <summary>
        /// Prénom du tiers
        /// </summary>
        [DataMember]
        public string Prenom { get; set; }
        /// <summary>
        /// Titre du tiers (dans la liste des valeurs VAL_NATURE = VAL_CF_TYPE)
        /// </summary>
        [DataMember]
        public Guid? Titre { get; set; }
        /// <summary>
        /// Type du tiers par rapport à la dénomination (Personne morale, Personne physique, Indéterminée)
        /// </summary>
        [DataMember]
        public TypeDenomination TypeDenominationTiersId { get; set; }
    }
}

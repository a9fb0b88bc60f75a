using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    /// <summary>
    /// Informations concernant les coordonnées bancaires d'un tiers V1
    /// </summary>
    [DataContract]
    public class CoordonneesBancairesV1
    {
        /// <summary>
        /// Obtient ou définit l'identifiant du RIB
        /// </summary>
        [DataMember(Name = "A")]
        [Key]
        public Guid Id { get; set; }
        /// <summary>
        /// Obtient ou définit la banque du RIB
        /// </summary>
        [DataMember(Name = "B")]
        public string Etablissement { get; set; }
        /// <summary>
        /// Obtient ou définit le guichet du RIB
        /// </summary>
        [DataMember(Name = "C")]
        public string Guichet { get; set; }
        /// <summary>
        /// Obtient ou définit le numéro du compte
        /// </summary>
        [DataMember(Name = "D")]
        public string Compte { get; set; }
        /// <summary>
        /// Obtient ou définit la clé RIB
        /// </summary>
        [DataMember(Name = "E")]
        public string CleRIB { get; set; }
        /// <summary>
        /// Obtient ou définit la domiciliation du RIB
        /// </summary>
        [DataMember(Name = "F")]
        public string Domiciliation { get; set; }
        /// <summary>
        /// Obtient ou définit le Code BIC de la banque
        /// </summary>
        [DataMember(Name = "G")]
        public string CodeBIC { get; set; }
        /// <summary>
        /// Obtient ou définit l'IBAN liés au compte
        /// </summary>
        [DataMember(Name = "H")]
        public string IBAN { get; set; }
        /// <summary>
        /// Obtient ou définit la date de désactivation
        /// </summary>
        [DataMember(Name = "I")]
        public Nullable<DateTime> DateDesactivation { get; set; }
        /// <summary>
        /// Obtient ou définit le titulaire du RIB
        /// </summary>
        [DataMember(Name = "J")]
        public string Titulaire { get; set; }
        /// <summary>
        /// Obtient ou définit le libellé du RIB
        /// </summary>
        [DataMember(Name = "K")]
        public string Libelle { get; set; }
        /// <summary>
        /// Obtient ou définit le numéro de contrat de la banque
        /// </summary>
        [DataMember(Name = "L")]
        public string NumeroContrat { get; set; }

        /// <summary>
        /// Obtient ou définit la date de clotûre de l'identifiant
        /// </summary>
        [DataMember(Name = "N")]
        public Nullable<DateTime> DateCloture { get; set; }
        /// <summary>
        /// Obtient ou définit le pays du RIB
        /// </summary>
        [DataMember(Name = "O")]
        public string Pays { get; set; }
    }
}

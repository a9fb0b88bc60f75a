using System.Runtime.Serialization;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires
{
    // Format InfoTiersEdition de l'interopérabilité pour les utilisateurs de ComptaGenerale

    [DataContract(Namespace = "")]
    public class InfoTiersEdition
    {
        // Numéro du compte (pour un client ou un fournisseur)
        [DataMember(Order = 0)]
        public string NumeroCompte { get; set; }

        // Code du tiers
        [DataMember(Order = 1)]
        public string CodeTiers { get; set; }

        // Rôle du tiers : client, fournisseur ou client et fournisseur
        [DataMember(Order = 2)]
        public EnumRoleTiers RoleTiers { get; set; }

        // Raison sociale
        [DataMember(Order = 3)]
        public string Identification1 { get; set; }

        // Complément d'identification
        [DataMember(Order = 4)]
        public string Identification2 { get; set; }

        // Ligne d'adresse 1
        [DataMember(Order = 5)]
        public string Adresse1 { get; set; }

        // Ligne d'adresse 2
        [DataMember(Order = 6)]
        public string Adresse2 { get; set; }

        // Ligne d'adresse 3
        [DataMember(Order = 7)]
        public string Adresse3 { get; set; }

        // Pays
        [DataMember(Order = 8)]
        public string NoPays { get; set; }

        // Code postal
        [DataMember(Order = 9)]
        public string CodePostal { get; set; }

        // Commune
        [DataMember(Order = 10)]
        public string Commune { get; set; }

        // Téléphone fixe
        [DataMember(Order = 11)]
        public string NumTelFixe { get; set; }

        // Téléphone portable
        [DataMember(Order = 12)]
        public string NumTelPortable { get; set; }

        // Fax
        [DataMember(Order = 13)]
        public string NumFax { get; set; }

        // Numéro de T.V.A.
        [DataMember(Order = 14)]
        public string NumTVA { get; set; }

        // Numéro fiscal
        [DataMember(Order = 15)]
        public string NumFiscal { get; set; }

        // Département
        [DataMember(Order = 16)]
        public string Region { get; set; }

        // Email
        [DataMember(Order = 17)]
        public string EMail { get; set; }

        // Adresse du site web
        [DataMember(Order = 18)]
        public string SiteWeb { get; set; }

        // Numéro de SIREN
        [DataMember(Order = 19)]
        public string SIREN { get; set; }

        // Clé du SIREN
        [DataMember(Order = 20)]
        public string NIC { get; set; }

        // Nom de l'interlocuteur
        [DataMember(Order = 21)]
        public string Interloc { get; set; }

        // Code guichet
        [DataMember(Order = 22)]
        public string CodeGuichet { get; set; }

        // Code banque
        [DataMember(Order = 23)]
        public string CodeBanque { get; set; }

        // Numéro du compte bancaire
        [DataMember(Order = 24)]
        public string NumeroCompteBancaire { get; set; }

        // Clé du R.I.B.
        [DataMember(Order = 25)]
        public string CleRIB { get; set; }

        // Code du BIC
        [DataMember(Order = 26)]
        public string CodeBIC { get; set; }

        // Numéro de l'IBAN
        [DataMember(Order = 27)]
        public string IBAN { get; set; }

        // Domiciliation bancaire
        [DataMember(Order = 28)]
        public string Domiciliation { get; set; }
    }
}

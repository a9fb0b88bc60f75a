using Lanlavik.Data;
using System;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// TypePartenaire
    /// </summary>
    [EnumDescription("IXLEFEN.General.Parametres.Tiers.TypePartenaire")]
    public enum TypePartenaire
    {
        /// <summary>
		/// OGA
		/// </summary>
		[EnumValueDescription("OGA", 0)]
        OGA = 0,

        /// <summary>
        /// ARCHI
        /// </summary>
        [EnumValueDescription("ARCHI", 1)]
        ARCHI = 1,

        /// <summary>
        /// ASSU
        /// </summary>
        [EnumValueDescription("ASSU", 2)]
        ASSU = 2,

        /// <summary>
        /// AVOCA
        /// </summary>
        [EnumValueDescription("AVOCA", 3)]
        AVOCA = 3,

        /// <summary>
        /// BANQ
        /// </summary>
        [EnumValueDescription("BANQ", 4)]
        BANQ = 4,

        /// <summary>
        /// CEC
        /// </summary>
        [EnumValueDescription("CEC", 5)]
        CEC = 5,

        /// <summary>
        /// COMM
        /// </summary>
        [EnumValueDescription("COMM", 6)]
        COMM = 6,

        /// <summary>
        /// CONS
        /// </summary>
        [EnumValueDescription("CONS", 7)]
        CONS = 7,

        /// <summary>
        /// COOP
        /// </summary>
        [EnumValueDescription("COOP", 8)]
        COOP = 8,

        /// <summary>
        /// EMETT
        /// </summary>
        [EnumValueDescription("EMETT", 9)]
        EMETT = 9,

        /// <summary>
        /// IMPOT
        /// </summary>
        [EnumValueDescription("IMPOT", 10)]
        IMPOT = 10,

        /// <summary>
        /// MSA
        /// </summary>
        [EnumValueDescription("MSA", 11)]
        MSA = 11,

        /// <summary>
        /// NOTAI
        /// </summary>
        [EnumValueDescription("NOTAI", 12)]
        NOTAI = 12,

        /// <summary>
        /// OSAUT
        /// </summary>
        [EnumValueDescription("OSAUT", 13)]
        OSAUT = 13,

        /// <summary>
        /// OSCHO
        /// </summary>
        [EnumValueDescription("OSCHO", 14)]
        OSCHO = 14,

        /// <summary>
        /// OSRET
        /// </summary>
        [EnumValueDescription("OSRET", 15)]
        OSRET = 15,

        /// <summary>
        /// OSSOC
        /// </summary>
        [EnumValueDescription("OSSOC", 16)]
        OSSOC = 16,

        /// <summary>
        /// PED
        /// </summary>
        [EnumValueDescription("PED", 17)]
        PED = 17,

        /// <summary>
        /// PCOMX
        /// </summary>
        [EnumValueDescription("PCOMX", 18)]
        PCOMX = 18,

        /// <summary>
        /// SYNDI
        /// </summary>
        [EnumValueDescription("SYNDI", 19)]
        SYNDI = 19,

        /// <summary>
        /// TDT
        /// </summary>
        [EnumValueDescription("TDT", 20)]
        TDT = 20,

        /// <summary>
        /// TRIBC
        /// </summary>
        [EnumValueDescription("TRIBC", 21)]
        TRIBC = 21,

        /// <summary>
        /// VETO
        /// </summary>
        [EnumValueDescription("VETO", 22)]
        VETO = 22,

        /// <summary>
        /// BDF
        /// </summary>
        [EnumValueDescription("BDF", 23)]
        BDF = 23,

        /// <summary>
        /// DGFIP
        /// </summary>
        [EnumValueDescription("DGFIP", 24)]
        DGFIP = 24,
        /// <summary>
        /// Groupe d'entités
        /// </summary>
        [EnumValueDescription("EntityGroup", 25)]
        EntityGroup = 25,
        /// <summary>
        /// Prestataire EDI
        /// </summary>
        [EnumValueDescription("EDIProvider", 26)]
        EDIProvider = 26,

        /// <summary>
        /// Client comptable
        /// </summary>
        [EnumValueDescription("ClientComptable", 27)]
        ClientComptable = 27,

        /// <summary>
        /// Client ou fournisseur professionnel
        /// </summary>
        [EnumValueDescription("ClientFournisseurPro", 28)]
        ClientFournisseurPro = 28,

        /// <summary>
        /// Collaborateur
        /// </summary>
        [EnumValueDescription("Collaborateur", 29)]
        Collaborateur = 29,

        /// <summary>
        /// Cabinet comptable
        /// </summary>
        [EnumValueDescription("CabinetComptable", 30)]
        CabinetComptable = 30,

        /// <summary>
        /// Comptable
        /// </summary>
        [EnumValueDescription("Comptable", 31)]
        Comptable = 31,

        /// <summary>
        /// Commissaire aux comptes et tenue des comptes
        /// </summary>
        [EnumValueDescription("CommissaireComptesEtTenueComptes", 32)]
        CommissaireComptesEtTenueComptes = 32,

        /// <summary>
        /// Centre de gestion agréé
        /// </summary>
        [EnumValueDescription("CentreGestionAgree", 33)]
        CentreGestionAgree = 33,

        /// <summary>
        /// EOC
        /// </summary>
        [EnumValueDescription("EOC", 34)]
        EOC = 34,

        /// <summary>
        /// Employeur habitat
        /// </summary>
        [EnumValueDescription("EmployeurHabitat", 35)]
        EmployeurHabitat = 35,

        /// <summary>
        /// Expert
        /// </summary>
        [EnumValueDescription("Expert", 36)]
        Expert = 36,

        /// <summary>
        /// Mandant
        /// </summary>
        [EnumValueDescription("Mandant", 37)]
        Mandant = 37,

        /// <summary>
        /// Tiers
        /// </summary>
        [EnumValueDescription("Tiers", 38)]
        Tiers = 38,

        /// <summary>
        /// Opérateur
        /// </summary>
        [EnumValueDescription("Operateur", 39)]
        Operateur = 39,

        /// <summary>
        /// Tarif
        /// </summary>
        [EnumValueDescription("Tarif", 40)]
        Tarif = 40,

        /// <summary>
        /// Autre tiers externe
        /// </summary>
        [EnumValueDescription("AutreTiersExterne", 41)]
        AutreTiersExterne = 41,

        /// <summary>
        /// Sans objet
        /// </summary>
        [EnumValueDescription("SansObjet", 42)]
        SansObjet = 42,

        /// <summary>
        /// Vendeur
        /// </summary>
        [EnumValueDescription("Vendeur", 43)]
        Vendeur = 43,

        /// <summary>
        /// Centre d'exploitation
        /// </summary>
        [EnumValueDescription("CentreExploitation", 44)]
        CentreExploitation = 44,

        /// <summary>
        /// Organisme de financement
        /// </summary>
        [EnumValueDescription("OrganismeFinancement", 45)]
        OrganismeFinancement = 45,

        /// <summary>
        /// Locataire
        /// </summary>
        [EnumValueDescription("Locataire", 46)]
        Locataire = 46,

        /// <summary>
        /// Banque
        /// </summary>
        [EnumValueDescription("Banque", 47)]
        Banque = 47,

        /// <summary>
        /// DGFP
        /// </summary>
        [EnumValueDescription("DGFP", 48)]
        DGFP = 48,
    }

    /// <summary>
    /// Type tiers
    /// </summary>
    [EnumDescription("IXLEFEN.General.Parametres.Tiers.TypeTiers")]
    [Flags]
    public enum TypeTiers
    {
        /// <summary>
        /// Client.
        /// </summary>
        [EnumValueDescription("Client")]
        Client = 1,

        /// <summary>
        /// Associe.
        /// </summary>
        [EnumValueDescription("Associe")]
        Associe = 2,

        /// <summary>
        /// Contact.
        /// </summary>
        [EnumValueDescription("Contact")]
        Contact = 4,

        /// <summary>
        /// Particulier
        /// </summary>
        [EnumValueDescription("Particulier")]
        Particulier = 8,

        /// <summary>
        /// Partenaire
        /// </summary>
        [EnumValueDescription("Partenaire")]
        Partenaire = 16,

        /// <summary>
        /// Tous et autres.
        /// </summary>
        [EnumValueDescription("TousEtAutres")]
        TousEtAutres = 32,
    }
}

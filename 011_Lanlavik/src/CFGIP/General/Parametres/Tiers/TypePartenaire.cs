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

        /// <summary>
        /// Administration
        /// </summary>
        [EnumValueDescription("Administration", 49)]
        Administration = 49,

        /// <summary>
        /// Apporteur affaire
        /// </summary>
        [EnumValueDescription("ApporteurAffaire", 50)]
        ApporteurAffaire = 50,

        /// <summary>
        /// Association commerciale
        /// </summary>
        [EnumValueDescription("AssociationCommerciale", 51)]
        AssociationCommerciale = 51,

        /// <summary>
        /// Assurance
        /// </summary>
        [EnumValueDescription("Assurance", 52)]
        Assurance = 52,

        /// <summary>
        /// Autre centre exploitation
        /// </summary>
        [EnumValueDescription("AutreCentreExploitation", 53)]
        AutreCentreExploitation = 53,

        /// <summary>
        /// Cadastre
        /// </summary>
        [EnumValueDescription("Cadastre", 54)]
        Cadastre = 54,

        /// <summary>
        /// Cdiaaf
        /// </summary>
        [EnumValueDescription("Cdiaaf", 55)]
        Cdiaaf = 55,

        /// <summary>
        /// Cercheteur experimentateur
        /// </summary>
        [EnumValueDescription("CercheteurExperimentateur", 56)]
        CercheteurExperimentateur = 56,

        /// <summary>
        /// Chambre agriculture office
        /// </summary>
        [EnumValueDescription("ChambreAgricultureOffice", 57)]
        ChambreAgricultureOffice = 57,

        /// <summary>
        /// Client
        /// </summary>
        [EnumValueDescription("Client", 58)]
        Client = 58,

        /// <summary>
        /// Client frac sociale
        /// </summary>
        [EnumValueDescription("ClientFracSociale", 59)]
        ClientFracSociale = 59,

        /// <summary>
        /// Collectivité exonerees
        /// </summary>
        [EnumValueDescription("CollectivitéExonerees", 60)]
        CollectivitéExonerees = 60,

        /// <summary>
        /// Commissaire aux comptes
        /// </summary>
        [EnumValueDescription("CommissaireAuxComptes", 61)]
        CommissaireAuxComptes = 61,

        /// <summary>
        /// Compagnie assurance
        /// </summary>
        [EnumValueDescription("CompagnieAssurance", 62)]
        CompagnieAssurance = 62,

        /// <summary>
        /// Courtier
        /// </summary>
        [EnumValueDescription("Courtier", 63)]
        Courtier = 63,

        /// <summary>
        /// Demandeur
        /// </summary>
        [EnumValueDescription("Demandeur", 64)]
        Demandeur = 64,

        /// <summary>
        /// Edi
        /// </summary>
        [EnumValueDescription("Edi", 65)]
        Edi = 65,

        /// <summary>
        /// Editeur logiciel
        /// </summary>
        [EnumValueDescription("EditeurLogiciel", 66)]
        EditeurLogiciel = 66,

        /// <summary>
        /// Entreprise informatique
        /// </summary>
        [EnumValueDescription("EntrepriseInformatique", 67)]
        EntrepriseInformatique = 67,

        /// <summary>
        /// Etablissement
        /// </summary>
        [EnumValueDescription("Etablissement", 68)]
        Etablissement = 68,

        /// <summary>
        /// Expert comptable
        /// </summary>
        [EnumValueDescription("ExpertComptable", 69)]
        ExpertComptable = 69,

        /// <summary>
        /// Experts
        /// </summary>
        [EnumValueDescription("Experts", 70)]
        Experts = 70,

        /// <summary>
        /// Exploitant agricole
        /// </summary>
        [EnumValueDescription("ExploitantAgricole", 71)]
        ExploitantAgricole = 71,

        /// <summary>
        /// Fournisseur
        /// </summary>
        [EnumValueDescription("Fournisseur", 72)]
        Fournisseur = 72,

        /// <summary>
        /// Groupe automatique
        /// </summary>
        [EnumValueDescription("GroupeAutomatique", 73)]
        GroupeAutomatique = 73,

        /// <summary>
        /// Hebergement tiers
        /// </summary>
        [EnumValueDescription("HebergementTiers", 74)]
        HebergementTiers = 74,

        /// <summary>
        /// Mandataire
        /// </summary>
        [EnumValueDescription("Mandataire", 75)]
        Mandataire = 75,

        /// <summary>
        /// Mutualite
        /// </summary>
        [EnumValueDescription("Mutualite", 76)]
        Mutualite = 76,

        /// <summary>
        /// Non resident
        /// </summary>
        [EnumValueDescription("NonResident", 77)]
        NonResident = 77,

        /// <summary>
        /// Organisme etat
        /// </summary>
        [EnumValueDescription("OrganismeEtat", 78)]
        OrganismeEtat = 78,

        /// <summary>
        /// Organisme msa
        /// </summary>
        [EnumValueDescription("OrganismeMsa", 79)]
        OrganismeMsa = 79,

        /// <summary>
        /// Organisme parasitaire
        /// </summary>
        [EnumValueDescription("OrganismeParasitaire", 80)]
        OrganismeParasitaire = 80,

        /// <summary>
        /// Organisme retraite dsn
        /// </summary>
        [EnumValueDescription("OrganismeRetraiteDSN", 81)]
        OrganismeRetraiteDSN = 81,

        /// <summary>
        /// Organisme social dsn
        /// </summary>
        [EnumValueDescription("OrganismeSocialDSN", 82)]
        OrganismeSocialDSN = 82,

        /// <summary>
        /// Organisme syndical
        /// </summary>
        [EnumValueDescription("OrganismeSyndical", 83)]
        OrganismeSyndical = 83,

        /// <summary>
        /// Outreau
        /// </summary>
        [EnumValueDescription("Outreau", 84)]
        Outreau = 84,

        /// <summary>
        /// Pratiquant
        /// </summary>
        [EnumValueDescription("Pratiquant", 85)]
        Pratiquant = 85,

        /// <summary>
        /// Proprietaire foncier
        /// </summary>
        [EnumValueDescription("ProprietaireFoncier", 86)]
        ProprietaireFoncier = 86,

        /// <summary>
        /// Receveur
        /// </summary>
        [EnumValueDescription("Receveur", 87)]
        Receveur = 87,

        /// <summary>
        /// Salarie bof
        /// </summary>
        [EnumValueDescription("SalarieBof", 88)]
        SalarieBof = 88,

        /// <summary>
        /// Salarie dsn
        /// </summary>
        [EnumValueDescription("SalarieDSN", 89)]
        SalarieDSN = 89,

        /// <summary>
        /// Salarie enr
        /// </summary>
        [EnumValueDescription("SalarieEnr", 90)]
        SalarieEnr = 90,

        /// <summary>
        /// Societe
        /// </summary>
        [EnumValueDescription("Societe", 91)]
        Societe = 91,

        /// <summary>
        /// Souscripteur
        /// </summary>
        [EnumValueDescription("Souscripteur", 92)]
        Souscripteur = 92,

        /// <summary>
        /// Tiers deferme
        /// </summary>
        [EnumValueDescription("TiersDeferme", 93)]
        TiersDeferme = 93,

        /// <summary>
        /// Transporteur
        /// </summary>
        [EnumValueDescription("Transporteur", 94)]
        Transporteur = 94,

        /// <summary>
        /// Automatique
        /// </summary>
        [EnumValueDescription("automatique", 95)]
        automatique = 95,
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

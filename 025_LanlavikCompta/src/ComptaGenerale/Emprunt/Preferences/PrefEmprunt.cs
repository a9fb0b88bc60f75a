/*
 * Names the preferences of the loan module as an int-backed enum that can go through data-contract
 * serialization, since the type is marked DataContract and each of its 100 members is marked
 * EnumMember. The first 49 members take explicit values 0 to 48, and each also carries an
 * EnumValueDescription whose number differs from the member's value. The other 51, from
 * ModifieExerciceCreationClos to JournalRemboursementSolde, take implicit values 49 to 99 from
 * their position and carry no description attribute, so reading that attribute on them by
 * reflection finds nothing.
 */
namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences {
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// With DataContract on the type, the data-contract serializer writes each value as its member
    /// name rather than its number. A value with no matching member, such as (PrefEmprunt)100,
    /// cannot be serialized. Renaming a member therefore changes the serialized form, while
    /// changing its number does not.
    /// </summary>
    [global::Lanlavik.Data.EnumDescriptionAttribute("")]
    [DataContractAttribute()]
    public enum PrefEmprunt : int {
        
        /// <summary>
        /// TypeCtrlEcartCapitalId has value 0, so it is also default(PrefEmprunt): a field of this
        /// type that was never assigned reads as this preference. Its description number is 40, not
        /// 0. Across members 0 to 48, these description numbers use each of 0 to 48 exactly once,
        /// giving an order that does not follow the member values.
        /// </summary>
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 40)]
        [EnumMemberAttribute()]
        TypeCtrlEcartCapitalId = 0,
        
        /// <summary>
        /// In this explicitly numbered block each value is fixed by its initializer, so moving a
        /// member up or down keeps its number. Only editing an initializer or removing a member
        /// changes what a stored int maps to.
        /// </summary>
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 35)]
        [EnumMemberAttribute()]
        ModeRembtEmpruntId = 1,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 34)]
        [EnumMemberAttribute()]
        ModeComptaEcritureODClotureId = 2,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 39)]
        [EnumMemberAttribute()]
        TypeArrondiChgeId = 3,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 6)]
        [EnumMemberAttribute()]
        GestionAss = 4,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 20)]
        [EnumMemberAttribute()]
        GestionModeRembt = 5,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 37)]
        [EnumMemberAttribute()]
        MontantMaxiAjusteRembt = 6,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 7)]
        [EnumMemberAttribute()]
        GestionCalculChgeAss = 7,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 17)]
        [EnumMemberAttribute()]
        GestionFrais = 8,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 8)]
        [EnumMemberAttribute()]
        GestionCalculChgeFrais = 9,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 5)]
        [EnumMemberAttribute()]
        GestionArrondiChge = 10,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 38)]
        [EnumMemberAttribute()]
        MontantSignificatifChge = 11,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 10)]
        [EnumMemberAttribute()]
        CtrlEcartCapitalVisa = 12,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 36)]
        [EnumMemberAttribute()]
        MontantEcartTolereCapital = 13,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 2)]
        [EnumMemberAttribute()]
        CreationRadicalPC = 14,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 33)]
        [EnumMemberAttribute()]
        ListeRadicalNonControle = 15,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 23)]
        [EnumMemberAttribute()]
        GestionTransfertLiasse = 16,
        
        /// <summary>
        /// ClotureSiNonVise has the lowest description number, 0, although its own value is 17.
        /// Sorting the members by description number rather than by value therefore puts it first.
        /// </summary>
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 0)]
        [EnumMemberAttribute()]
        ClotureSiNonVise = 17,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 14)]
        [EnumMemberAttribute()]
        GestionODClotureEntr = 18,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 25)]
        [EnumMemberAttribute()]
        JournalODClotureExtEntr = 19,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 26)]
        [EnumMemberAttribute()]
        JournalODClotureSitEntr = 20,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 13)]
        [EnumMemberAttribute()]
        GestionODClotureAssocie = 21,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 24)]
        [EnumMemberAttribute()]
        JournalODClotureExtAssocie = 22,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 42)]
        [EnumMemberAttribute()]
        JournalODClotureSitAssocie = 23,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 12)]
        [EnumMemberAttribute()]
        GestionEcritureInteretRetard = 24,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 11)]
        [EnumMemberAttribute()]
        GestionEcritureCapitalRetard = 25,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 1)]
        [EnumMemberAttribute()]
        CptDetteFinanciere = 26,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 3)]
        [EnumMemberAttribute()]
        GestionAnaODCloture = 27,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 29)]
        [EnumMemberAttribute()]
        LibelleEnteteODCloture = 28,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 31)]
        [EnumMemberAttribute()]
        LibelleMvtODCloture = 29,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 15)]
        [EnumMemberAttribute()]
        GestionEcritureRembt = 30,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 27)]
        [EnumMemberAttribute()]
        JournalEcritureRembt = 31,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 28)]
        [EnumMemberAttribute()]
        JournalEcritureRembtSit = 32,
        
        /// <summary>
        /// GestionEcritureRembtAssocie, JournalEcritureRembtAssocie and
        /// JournalEcritureRembtSitAssocie take values 33 to 35 and description numbers 43 to 45, so
        /// both sequences advance by one together across these three members.
        /// </summary>
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 43)]
        [EnumMemberAttribute()]
        GestionEcritureRembtAssocie = 33,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 44)]
        [EnumMemberAttribute()]
        JournalEcritureRembtAssocie = 34,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 45)]
        [EnumMemberAttribute()]
        JournalEcritureRembtSitAssocie = 35,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 16)]
        [EnumMemberAttribute()]
        GestionEcritureRembtEcheance = 36,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 4)]
        [EnumMemberAttribute()]
        GestionAnaEcritureRembt = 37,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 30)]
        [EnumMemberAttribute()]
        LibelleEnteteEcritureRembt = 38,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 32)]
        [EnumMemberAttribute()]
        LibelleMvtEcritureRembt = 39,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 9)]
        [EnumMemberAttribute()]
        GestionCategorie = 40,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 22)]
        [EnumMemberAttribute()]
        GestionObjet = 41,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 18)]
        [EnumMemberAttribute()]
        GestionGroupe = 42,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 21)]
        [EnumMemberAttribute()]
        GestionNumeroOrdre = 43,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 19)]
        [EnumMemberAttribute()]
        GestionInteretNonDeductible = 44,
        
        /// <summary>
        /// CtrlEcartAss, CtrlEcartPrest and ListeRadicalExcluCompta follow the same pattern, with
        /// values 45 to 47 and description numbers 46 to 48; 48 is the highest description number
        /// used.
        /// </summary>
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 46)]
        [EnumMemberAttribute()]
        CtrlEcartAss = 45,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 47)]
        [EnumMemberAttribute()]
        CtrlEcartPrest = 46,
        
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 48)]
        [EnumMemberAttribute()]
        ListeRadicalExcluCompta = 47,
        
        /// <summary>
        /// ChoixListeGere holds the last explicit value, 48, with description number 41. No member
        /// after it has an initializer, so the compiler gives each one the previous value plus one:
        /// ModifieExerciceCreationClos becomes 48 + 1 = 49.
        /// </summary>
        [global::Lanlavik.Data.EnumValueDescriptionAttribute("", 41)]
        [EnumMemberAttribute()]
        ChoixListeGere = 48,

        /// <summary>
        /// Préférences dont les règles de préférence des emprunts fixent l'accessibilité.
        /// </summary>
        [EnumMemberAttribute()]
        ModifieExerciceCreationClos,
        /// <summary>
        /// ModifieExerciceMoulinetteClos is 50. From here on a member's number depends only on its
        /// position, so inserting a member anywhere in this tail shifts every later value by one.
        /// That changes the int of those members but not their serialized names.
        /// </summary>
        [EnumMemberAttribute()]
        ModifieExerciceMoulinetteClos,
        [EnumMemberAttribute()]
        SupprimeExerciceCreationClos,
        [EnumMemberAttribute()]
        ModifieEmpruntVise,
        [EnumMemberAttribute()]
        SupprimeEmpruntVise,
        [EnumMemberAttribute()]
        ModifieTauxEcheanceVerrouillee,
        [EnumMemberAttribute()]
        ModifieEcheancierEcheanceVerrouillee,
        /// <summary>
        /// ModifieDescriptionExerciceClos is 56. The Modifie and Supprime members in this run take
        /// the values 49 to 60.
        /// </summary>
        [EnumMemberAttribute()]
        ModifieDescriptionExerciceClos,
        [EnumMemberAttribute()]
        ModifieCompteExerciceClos,
        [EnumMemberAttribute()]
        ModifieDeblocageExerciceClos,
        [EnumMemberAttribute()]
        SupprimeDeblocageExerciceClos,
        [EnumMemberAttribute()]
        SupprimeExerciceMoulinetteClos,
        /// <summary>
        /// GenereEcrNouveauCapital is 61. The four GenereEcrNouveau members take 61 to 64 and the
        /// four GenereEcrReglement members take 65 to 68, each group in the order Capital,
        /// Interets, Assurances, AutresFrais.
        /// </summary>
        [EnumMemberAttribute()]
        GenereEcrNouveauCapital,
        [EnumMemberAttribute()]
        GenereEcrNouveauInterets,
        [EnumMemberAttribute()]
        GenereEcrNouveauAssurances,
        [EnumMemberAttribute()]
        GenereEcrNouveauAutresFrais,
        [EnumMemberAttribute()]
        GenereEcrReglementCapital,
        [EnumMemberAttribute()]
        GenereEcrReglementInterets,
        [EnumMemberAttribute()]
        GenereEcrReglementAssurances,
        [EnumMemberAttribute()]
        GenereEcrReglementAutresFrais,
        /// <summary>
        /// The ModifieAccptEcr…HorsReport members repeat that order: 69 to 72 for Nouveau and 73 to
        /// 76 for Reglement. Each therefore sits eight above its GenereEcr counterpart, for example
        /// 61 + 8 = 69.
        /// </summary>
        [EnumMemberAttribute()]
        ModifieAccptEcrNouveauCapitalHorsReport,
        [EnumMemberAttribute()]
        ModifieAccptEcrNouveauInteretsHorsReport,
        [EnumMemberAttribute()]
        ModifieAccptEcrNouveauAssurancesHorsReport,
        [EnumMemberAttribute()]
        ModifieAccptEcrNouveauAutresFraisHorsReport,
        [EnumMemberAttribute()]
        ModifieAccptEcrReglementCapitalHorsReport,
        [EnumMemberAttribute()]
        ModifieAccptEcrReglementInteretsHorsReport,
        [EnumMemberAttribute()]
        ModifieAccptEcrReglementAssurancesHorsReport,
        [EnumMemberAttribute()]
        ModifieAccptEcrReglementAutresFraisHorsReport,
        /// <summary>
        /// From 77 the Genere and ModifieAccpt members alternate in pairs:
        /// GenereEcrDeblocageCapital is 77 with its HorsReport member at 78, followed by the pairs
        /// 79 and 80, 81 and 82, then 83 and 84.
        /// </summary>
        [EnumMemberAttribute()]
        GenereEcrDeblocageCapital,
        [EnumMemberAttribute()]
        ModifieAccptEcrDeblocageCapitalHorsReport,
        [EnumMemberAttribute()]
        GenereEcrRemboursementAnticipe,
        [EnumMemberAttribute()]
        ModifieAccptEcrRemboursementAnticipeHorsReport,
        [EnumMemberAttribute()]
        GenereEcrInteretsCourus,
        [EnumMemberAttribute()]
        ModifieAccptEcrInteretsCourusHorsReport,
        [EnumMemberAttribute()]
        GenereEcrChargesConstateesAvance,
        [EnumMemberAttribute()]
        ModifieAccptEcrChargesConstateesAvanceHorsReport,
        /// <summary>
        /// JournalEcrNouveau is 85, followed by JournalEcrReglement at 86.
        /// </summary>
        [EnumMemberAttribute()]
        JournalEcrNouveau,
        [EnumMemberAttribute()]
        JournalEcrReglement,
        /// <summary>
        /// JournalEcrDeblocage is 87. The documented members after it continue the count:
        /// PlafondDissocierDecaissement is 88, and JournalRemboursementSolde, the last member, is
        /// 99, the highest value in the enum.
        /// </summary>
        [EnumMemberAttribute()]
        JournalEcrDeblocage,

        /// <summary>
        /// Montant plafond au-delà duquel un décaissement est dissocié.
        /// </summary>
        [EnumMemberAttribute()]
        PlafondDissocierDecaissement,

        /// <summary>
        /// Montant plafond au-delà duquel les intérêts sont dissociés.
        /// </summary>
        [EnumMemberAttribute()]
        PlafondDissocierInteret,

        /// <summary>
        /// Montant plafond de dissociation.
        /// </summary>
        [EnumMemberAttribute()]
        PlafondDissocierPlafond,

        /// <summary>
        /// Journal (banque) des règlements.
        /// </summary>
        [EnumMemberAttribute()]
        JournalReglement,

        /// <summary>
        /// Journal (banque) des paiements.
        /// </summary>
        [EnumMemberAttribute()]
        JournalPaiement,

        /// <summary>
        /// Journal (opérations) des intérêts ordinaires.
        /// </summary>
        [EnumMemberAttribute()]
        JournalInteretOrdinaire,

        /// <summary>
        /// Journal (opérations) de la constatation par capitalisation.
        /// </summary>
        [EnumMemberAttribute()]
        JournalConsParCapitalisation,

        /// <summary>
        /// Journal (opérations) de l'annulation d'un emprunt participatif.
        /// </summary>
        [EnumMemberAttribute()]
        JournalAnnulationEmpruntParticipatif,

        /// <summary>
        /// Journal (opérations) du changement de taux.
        /// </summary>
        [EnumMemberAttribute()]
        JournalChangementTaux,

        /// <summary>
        /// Journal (régularisation) de la capitalisation des intérêts.
        /// </summary>
        [EnumMemberAttribute()]
        JournalCapitalisationIntera,

        /// <summary>
        /// Journal (régularisation) de l'inversion de la capitalisation des intérêts.
        /// </summary>
        [EnumMemberAttribute()]
        JournalInversionCapitalisationIntera,

        /// <summary>
        /// Journal du remboursement du solde.
        /// </summary>
        [EnumMemberAttribute()]
        JournalRemboursementSolde
    }
}

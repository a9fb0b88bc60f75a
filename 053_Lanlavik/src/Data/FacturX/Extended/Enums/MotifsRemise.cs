/*
 * Gives each allowance reason a fixed integer from 1 to 105, set explicitly so that the numbers
 * stay the same whatever order the members are listed in. Because the values are explicit rather
 * than positional, they can be stored or exchanged as integers and cast back; for example,
 * (MotifsRemise)79 is FraisTransport.
 */
namespace Lanlavik.Data.FacturX.Extended.Enums
{
    /// <summary>
    /// No member has value 0, so default(MotifsRemise) and any unassigned field hold an unnamed
    /// value that Enum.IsDefined rejects and ToString renders as 0. Casting any int outside the
    /// named set compiles and runs without error, so an unchecked cast from stored data can yield
    /// such an unnamed value.
    /// </summary>
    public enum MotifsRemise
    {
        CommissionTraitement = 1,

        CommissionModification = 2,

        CommissionAcceptation = 3,

        CommissionObtentionAcceptation = 4,

        CommissionLivraison = 5,

        CommissionConseil = 6,

        CommissionConfirmation = 7,

        CommissionPaiementDiffere = 8,

        CommissionRepriseDocument = 9,

        CommissionOuverture = 10,

        TaxePaiementSousReserve = 11,

        FraisDivergence = 12,

        CommissionDomiciliation = 13,

        CommissionLiberationMarchandises = 14,

        CommissionRecouvrement = 15,

        CommissionNegociation = 16,

        CommissionRetour = 17,

        FraisFractionnementConnaissements = 18,

        CommissionFiducie = 19,

        CommissionTransfert = 20,

        CommissionOuvertureCreditsDocumentairesIrrevocables = 21,

        CommissionPreavis = 22,

        CommissionSurveillance = 23,

        TarifsModeles = 24,

        CommissionRisque = 25,

        CommissionGarantie = 26,

        CommissionRemboursement = 27,

        DroitTimbre = 28,

        Courtage = 29,

        FraisBancaires = 30,

        InformationsFraisBancaires = 31,

        FraisMessagerie = 32,

        FraisTelephone = 33,

        FraisPort = 34,

        FraisSWIFT = 35,

        FraisTelex = 36,

        PenaliteRemiseTardiveDocuments = 37,

        PenaliteLivraisonTardiveEvaluationTravaux = 38,

        PenaliteExecutionTravauxRetard = 39,

        AutresPenalites = 40,

        PrimeTravauxAvance = 41,

        /// <summary>
        /// After AutresPrimes = 42 the next member is 44. 43 is unassigned, so it round-trips as a
        /// plain number and Enum.IsDefined(typeof(MotifsRemise), 43) is false.
        /// </summary>
        AutresPrimes = 42,

        CoutGestionProjet = 44,

        RetentionProrata = 45,

        RetenueContractuelle = 46,

        AutresRetenues = 47,

        InteretsRetard = 48,

        Interets = 49,

        FraisCouvertureCredit = 50,

        FraisCouvertureCreditNonUtilise = 51,

        CommissionMinimale = 52,

        CommissionAffacturage = 53,

        TaxeChambreCommerce = 54,

        FraisTransfert = 55,

        FraisRapatriement = 56,

        FraisDivers = 57,

        FraisChange = 58,

        InteretsDebiteursConvenus = 59,

        RabaisConsommateurFabricant = 60,

        FraisAvisFax = 61,

        StatusMilitaire = 62,

        AccidentTravail = 63,

        ConventionParticuliere = 64,

        RemiseErreurProduction = 65,

        RemiseNouveauxPointsVente = 66,

        EchantillonReduction = 67,

        RemiseFinGamme = 68,

        FraisFinitionSpecifiqueClient = 69,

        IncotermsReduction = 70,

        DeductionSeuilPointVente = 71,

        FraisModificationsTechniques = 72,

        CoutProductionCommandes = 73,

        FraisHorsSite = 74,

        FraisTraitementSupplementaires = 75,

        ChargeAttestation = 76,

        SupplementLivraisonUrgente = 77,

        CoutsSpeciauxConstruction = 78,

        FraisTransport = 79,

        FraisEmballage = 80,

        FraisReparation = 81,

        FraisChargement = 82,

        FraisInstallation = 83,

        FraisTest = 84,

        FraisEntreposage = 85,

        SurtaxeOr = 86,

        SurtaxeCuivre = 87,

        SupplementDeductionMateriel = 88,

        SurtaxePlomb = 89,

        SupplementIndicePrix = 90,

        SurtaxePlatine = 91,

        SurtaxeArgent = 92,

        SurtaxeWolfram = 93,

        SurtaxeAluminium = 94,

        Reduction = 95,

        Assurance = 96,

        CommandeMinimumFraisFacturationMinimum = 97,

        SupplementMateriel = 98,

        Supplement = 99,

        RabaisSpecial = 100,

        RedevanceEmpreinteCarbone = 101,

        FixeLongTerme = 102,

        Temporaire = 103,

        Standard = 104,

        /// <summary>
        /// ChiffreAffairesAnnuel = 105 is the highest value. With 104 named members between 1 and
        /// 105, a loop over 1 to 105 meets exactly one unnamed number.
        /// </summary>
        ChiffreAffairesAnnuel = 105
    }
}

/*
 * Declares the enumerations that type the coded fields of a Basic-level invoice model: allowance
 * reasons, note subjects, invoice kinds, payment means and quantity units. Only MotifsRemise fixes
 * its numbers. The other four take 0, 1, 2 and so on from declaration order, so each member's
 * position is its value. Note subjects and quantity units also carry an EnumValueDescription
 * attribute whose second argument is a short text code, so code that reads the attribute can get a
 * code distinct from the member name.
 */
namespace Lanlavik.Data.FacturX.Basic.Enums
{
    #region MotifsRemise

    /// <summary>
    /// Each member has an explicit number from 1 to 105, so reordering lines never changes a stored
    /// value. No member is 0, so default(MotifsRemise) and an unset field hold an unnamed value. 43
    /// is also unassigned, so (MotifsRemise)43 is accepted by a cast but Enum.IsDefined returns
    /// false for it.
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

        AutresPrimes = 42,

        /// <summary>
        /// The numbering jumps from 42 to 44 here, so a member given 43 would fill that slot
        /// without moving any other value.
        /// </summary>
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

        ChiffreAffairesAnnuel = 105
    }
    #endregion

    #region SujetsNoteFacture

    /// <summary>
    /// Values run 0 to 5 in declaration order, and each member's second attribute argument is a
    /// distinct three-letter code; for example InformationFiscale is 4 with code TXD.
    /// </summary>
    public enum SujetsNoteFacture
    {
        [EnumValueDescription("RemisePourPublicite", "AAI")]
        InformationGenerale,

        [EnumValueDescription("RemisePourPublicite", "SUR")]
        RemarquesFournisseur,

        [EnumValueDescription("RemisePourPublicite", "REG")]
        InformationReglementaire,

        [EnumValueDescription("RemisePourPublicite", "ABL")]
        InformationLegale,

        [EnumValueDescription("RemisePourPublicite", "TXD")]
        InformationFiscale,

        [EnumValueDescription("RemisePourPublicite", "CUS")]
        InformationDouaniere
    }
    #endregion

    #region TypesFacture

    /// <summary>
    /// Values follow declaration order, from FactureCommerciale = 0 to AvoirAcompte = 7. So
    /// default(TypesFacture) is FactureCommerciale, and inserting a member anywhere but the end
    /// renumbers every member after it.
    /// </summary>
    public enum TypesFacture
    {
        FactureCommerciale,
        Avoir,
        FactureRectificative,
        FactureAutofacturation,
        AvoirAutofacturation,
        FactureAcompte,
        InformationFacture,
        AvoirAcompte
    }
    #endregion

    #region TypesPaiement

    /// <summary>
    /// Values are implicit, 0 to 10, and the trailing comma after the last member adds no member.
    /// Stored integers would map to other members if the order changed; for example, Report is 9
    /// only because nine members precede it.
    /// </summary>
    public enum TypesPaiement
    {
        Especes,

        Cheque,

        Virement,

        PaiementCompteBancaire,

        PaiementCarteBancaire,

        Prelevement,

        MoyenDePaiement,

        VirementSEPA,

        PrelevementSEPA,

        Report,

        MoyenDePaiementProvisoire,
    }
    #endregion

    #region UniteQuantite

    /// <summary>
    /// Each unit carries a three-character second attribute argument (LTR, MTQ, KGM, MTR, C62,
    /// TNE). Litre is 0 and therefore the value of an unset field.
    /// </summary>
    public enum UniteQuantite
    {
        // Unités
        [EnumValueDescription("", "LTR")]
        Litre,

        [EnumValueDescription("", "MTQ")]
        MetreCube,

        [EnumValueDescription("", "KGM")]
        Kilogramme,

        [EnumValueDescription("", "MTR")]
        Metre,

        [EnumValueDescription("", "C62")]
        Unite,

        [EnumValueDescription("", "TNE")]
        Tonne,
    }
    #endregion

}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations
{
    /// <summary>
    /// Type d'un journal (codes Delphi : ac, ve, an, ex, od, st, tr, si, ca, co, ly, ed, au).
    /// </summary>
    public enum TypeJournal
    {
        /// <summary>
        /// Aucun type.
        /// </summary>
        Aucun,

        /// <summary>
        /// Journal standard (code "au").
        /// </summary>
        Standard,

        /// <summary>
        /// Achats (code "ac").
        /// </summary>
        Achat,

        /// <summary>
        /// Ventes (code "ve").
        /// </summary>
        Vente,

        /// <summary>
        /// A nouveaux (code "an").
        /// </summary>
        AN,

        /// <summary>
        /// Extourne (code "ex").
        /// </summary>
        Extourne,

        /// <summary>
        /// Opérations diverses (code "od").
        /// </summary>
        OD,

        /// <summary>
        /// Stock (code "st").
        /// </summary>
        Stock,

        /// <summary>
        /// Trésorerie (code "tr").
        /// </summary>
        Tresorerie,

        /// <summary>
        /// Bilan d'ouverture (code "si").
        /// </summary>
        BilanOuverture,

        /// <summary>
        /// Banque (code "ca").
        /// </summary>
        Banque,

        /// <summary>
        /// Caisse (code "co").
        /// </summary>
        Caisse,

        /// <summary>
        /// Achats et ventes (code "ly").
        /// </summary>
        JournalAchatVente,

        /// <summary>
        /// Ecarts de date limite de règlement (code "ed").
        /// </summary>
        EcarsDateLimiteRegl,

        /// <summary>
        /// Situation.
        /// </summary>
        Situation,

        /// <summary>
        /// Simulation.
        /// </summary>
        Simulation,

        /// <summary>
        /// Extra-comptable.
        /// </summary>
        ExtraComptable,

        /// <summary>
        /// Analytique.
        /// </summary>
        Analytique,

        /// <summary>
        /// Achats d'immobilisations.
        /// </summary>
        AchatImmobilisation,

        /// <summary>
        /// Ventes d'immobilisations.
        /// </summary>
        VenteImmobilisation,

        /// <summary>
        /// Achats en autoliquidation.
        /// </summary>
        AchatAutoliquidation,

        /// <summary>
        /// Opérations courantes.
        /// </summary>
        OperationCourante,

        /// <summary>
        /// Opérations courantes de trésorerie.
        /// </summary>
        OperationCouranteTreso,

        /// <summary>
        /// Achats en opération de trésorerie.
        /// </summary>
        AchatOperationTreso,

        /// <summary>
        /// Ventes en opération de trésorerie.
        /// </summary>
        VenteOperationTreso,

        /// <summary>
        /// Clôture d'exercice.
        /// </summary>
        ClotureExercice,

        /// <summary>
        /// Clôture d'exercice commune.
        /// </summary>
        ClotureExerciceCommun,

        /// <summary>
        /// Correspondance.
        /// </summary>
        Correspondance,

        /// <summary>
        /// Paye.
        /// </summary>
        Paye,

        /// <summary>
        /// Relevé bancaire.
        /// </summary>
        ReleveBancaire,

        /// <summary>
        /// Relevé de carte bancaire.
        /// </summary>
        ReleveCarteBancaire,

        /// <summary>
        /// Relevé de taxe.
        /// </summary>
        ReleveDeTaxe,

        /// <summary>
        /// Relevé de prêt.
        /// </summary>
        RelevePret,

        /// <summary>
        /// Journal coopérative
        /// </summary>
        Cooperative,

        /// <summary>
        /// Type de journal inconnu
        /// </summary>
        Inconnu,

        /// <summary>
        /// Journal de saisie
        /// </summary>
        Saisie,

        /// <summary>
        /// Journal provisoire
        /// </summary>
        Provisoire,

        /// <summary>
        /// Journal de liquidation
        /// </summary>
        Liquidation,

        /// <summary>
        /// Journal des amortissements
        /// </summary>
        Amortissement,

        /// <summary>
        /// Journal des immobilisations
        /// </summary>
        Immos,

        /// <summary>
        /// Journal des immobilisations inconnues
        /// </summary>
        Immosinconnues,

        /// <summary>
        /// Journal des clients
        /// </summary>
        Clients,

        /// <summary>
        /// Journal des clients affacturés
        /// </summary>
        ClientFactor,

        /// <summary>
        /// Journal des comptes généraux
        /// </summary>
        Generaux,

        /// <summary>
        /// Journal des achats affacturés
        /// </summary>
        AchatsFacthering,

        /// <summary>
        /// Journal des achats débiteurs
        /// </summary>
        AchatsDebiteurs,

        /// <summary>
        /// Journal des achats de capitalisation
        /// </summary>
        AchatsCapitalisation,

        /// <summary>
        /// Journal d'imputation
        /// </summary>
        Imputation,

        /// <summary>
        /// Journal de règlement
        /// </summary>
        Reglement,

        /// <summary>
        /// Journal EDI fournisseurs.
        /// </summary>
        EDIFournisseurs,

        /// <summary>
        /// Autre type de journal.
        /// </summary>
        Other,

        /// <summary>
        /// Tout type de journal (aucune contrainte de type).
        /// </summary>
        Any,

        /// <summary>
        /// Journal de consolidation.
        /// </summary>
        Consolidation,

        /// <summary>
        /// Journal d'entrée de l'exercice précédent.
        /// </summary>
        EntreePrecedent,

        /// <summary>
        /// Journal de fin d'exercice.
        /// </summary>
        Fin,

        /// <summary>
        /// Journal d'opérations diverses de produits et charges.
        /// </summary>
        ODProduitCharge,

        /// <summary>
        /// Journal d'opérations diverses extournées.
        /// </summary>
        ODExtourne,

        /// <summary>
        /// Journal de ventes mensuelles.
        /// </summary>
        VenteMensuelle,

        /// <summary>
        /// Journal d'acomptes.
        /// </summary>
        ACompte,

        /// <summary>
        /// Journal d'acomptes mensuels.
        /// </summary>
        ACompterMensuel,

        /// <summary>
        /// Journal d'opérations.
        /// </summary>
        Operation,

        /// <summary>
        /// Journal de régularisation.
        /// </summary>
        Regularisation,

        /// <summary>
        /// Journal de lettrage.
        /// </summary>
        Lettrage,

        /// <summary>
        /// Journal de gestion de la balance âgée.
        /// </summary>
        GestionBalanceAge,

        /// <summary>
        /// Journal de forms.
        /// </summary>
        Form,

        /// <summary>
        /// Journal d'achats autres (code "AU" des fichiers CSV du plan comptable).
        /// </summary>
        AchatAutre,

        /// <summary>
        /// Journal d'achats à crédit et achats autres (code "AC").
        /// </summary>
        AchatCreditAchatAutre,

        /// <summary>
        /// Journal analytique extra-comptable (code "EX").
        /// </summary>
        AnalytiqueExtra,

        /// <summary>
        /// Journal de capitalisation (code "EC").
        /// </summary>
        Capitalisation,

        /// <summary>
        /// Journal des salaires et indemnités (code "SI").
        /// </summary>
        SalaireIndemnite,

        /// <summary>
        /// Journal des transferts et sorties (code "TR").
        /// </summary>
        TransfertSorties,

        /// <summary>
        /// Journal des congés payés (code "CO").
        /// </summary>
        CongesPayes,

        /// <summary>
        /// Journal des excédents et déficits (code "ED").
        /// </summary>
        ExcedentDeficit,

        /// <summary>
        /// Famille de journaux (regroupement de journaux, non saisissable).
        /// </summary>
        AFamille,
        Livre,


        /// <summary>
        /// Journal des à-nouveaux physiques (quantités reprises à l'ouverture).
        /// </summary>
        AnouveauPhysique,

        /// <summary>
        /// Journal d'inventaire.
        /// </summary>
        Inventaire,

        /// <summary>
        /// Journal d'inventaire physique (quantités).
        /// </summary>
        InventairePhysique,

        /// <summary>
        /// Journal des quantités physiques reportées.
        /// </summary>
        PhysiqueReporte,

        /// <summary>
        /// Journal de situation intermédiaire.
        /// </summary>
        SituationIntermediaire,

        /// <summary>
        /// Journal de situation intermédiaire physique (quantités).
        /// </summary>
        SituationIntermediairePhysique,

        /// <summary>
        /// Journal des traces analytiques gérées.
        /// </summary>
        TraceAnalytiqueGeree,

        /// <summary>
        /// Journal des traces analytiques transverses.
        /// </summary>
        TraceAnalytiqueTransverse,

        /// <summary>
        /// Journal des encaissements.
        /// </summary>
        ENCAISSEMENTS,

        /// <summary>
        /// Journal de lot de règlements, mode 10.
        /// </summary>
        LOT_MODE_10,

        /// <summary>
        /// Journal de lot de règlements, mode 11.
        /// </summary>
        LOT_MODE_11,

        /// <summary>
        /// Journal des virements.
        /// </summary>
        Virement,

        /// <summary>
        /// Journal de lot externe 20, banque BPB.
        /// </summary>
        LOT_EXTERNE_20_BPB,

        /// <summary>
        /// Journal de lot externe 20, banque CAIXA.
        /// </summary>
        LOT_EXTERNE_20_CAIXA,

        /// <summary>
        /// Journal de lot externe 20, CFF Lendopole.
        /// </summary>
        LOT_EXTERNE_20_CFF_LENDOPOLE,

        /// <summary>
        /// Journal de lot externe 20, banque CIC.
        /// </summary>
        LOT_EXTERNE_20_CIC,

        /// <summary>
        /// Journal fiscal (journaux des écritures d'affectation du résultat).
        /// </summary>
        Fiscal,

        /// <summary>
        /// Journal de fin d'année : même valeur que AN (journal des à-nouveaux).
        /// </summary>
        FA = AN
    }
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations
{
    /// <summary>
    /// Enumerateur des clés de sélection des mouvements d'ODs
    /// </summary>
    public enum EnumMouvementOdTVA
    {
        /// <summary>
        /// Mouvement de crédit de TVA antérieur
        /// </summary>
        MvtCreditTVAAnterieur = 0,
        /// <summary>
        /// Mouvement de crédit de TVA a reporter
        /// </summary>
        MvtCreditTVAaReporter = 1,
        /// <summary>
        /// Mouvement de TVA à rembourser
        /// </summary>
        MvtTVAaRembourser = 2,
        /// <summary>
        /// Mouvement de TVA à décaisser
        /// </summary>
        MvtTVAaDecaisser = 3,
        /// <summary>
        /// Mouvement de TVA à décaisser suite acompte BtoC
        /// </summary>
        MvtTVAADecaisserBtoC = 16,
        /// <summary>
        /// Mouvement des Acomptes de TVA
        /// </summary>
        MvtAcompteTVA = 4,
        /// <summary>
        /// Mouvement de chargé diverse de gestion
        /// </summary>
        MvtChargeDivGestion = 5,
        /// <summary>
        /// Mouvement de produit diverse de gestion
        /// </summary>
        MvtProduitDivGestion = 6,
        /// <summary>
        /// Mouvement de TVA antérieure déduite
        /// </summary>
        MvtTVAAntDeduite = 7,
        /// <summary>
        /// Mouvement de Montant de TVA antérieure déduite à la somme à ajouter
        /// </summary>
        MvtMtSommeAjout = 8,
        /// <summary>
        /// Mouvement de TVA antérieure autre à deduire 
        /// </summary>
        MvtMtTVAAutreDeduire = 9,
        /// <summary>
        /// Mouvement de somme à imputer de TVA antérieure 
        /// </summary>
        MvtSommeAImputer = 10,
        /// <summary>
        /// Mouvement de temboursement provisionnel suite RBTD
        /// </summary>
        MvtRembtProvisionnel = 11,
        /// <summary>
        /// Mouvement de taxe assise sur les dépenses de publicité
        /// </summary>
        MvtTaxeADAR = 12,
        /// <summary>
        /// Mouvement des autres taxes assimilées
        /// </summary>
        MvtAutresTaxesAssimilees = 13,
        /// <summary>
        /// Mouvement de crédit de TVA à reporter suite acompte BtoC
        /// </summary>
        MvtCreditTVAAReporterAcpte = 14,
        /// <summary>
        /// Mouvement de crédit de TVA excédentaire suite acompte BtoC
        /// </summary>
        MvtCreditTVAExcedentsAcomptes = 15
    }
}

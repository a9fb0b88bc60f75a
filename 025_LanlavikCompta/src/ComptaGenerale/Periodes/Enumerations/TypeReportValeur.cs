namespace Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations
{
    /// <summary>
    /// Types des informations à reporter en N+1
    /// </summary>
    [System.Flags]
    public enum TypeReportValeur
    {
        /// <summary>
        /// Flags combine; for example, Parametrage | Stocks gives 17. None means nothing is carried
        /// forward to the next year.
        /// </summary>
        None = 0,

        /// <summary>
        /// Report du paramétrage des comptes, activités et quantités.
        /// </summary>
        Parametrage = 1 << 0,

        /// <summary>
        /// Report des valeurs quantité / analytique.
        /// </summary>
        ValeursQtesAnalytiqueReportN1 = 1 << 1,
        
        /// <summary>
        /// Report de la répartition par activité.
        /// </summary>
        RepartitionActiviteReportN1 = 1 << 2,

        /// <summary>
        /// Report du dictionnaire.
        /// </summary>
        DicoExtraComptable = 1 << 3,

        /// <summary>
        /// Reporte les stocks.
        /// </summary>
        Stocks = 1 << 4,

        /// <summary>
        /// Indique que l'exercice N+1 est créé par la clôture de l'exercice N.
        /// </summary>
        EstExerciceCloture = 1 << 5,

        /// <summary>
        /// Création de l'exercice N+1 demandée directement par le monde natif, sans report.
        /// </summary>
        EcritureDirecte = 1 << 6,

        /// <summary>
        /// Report des contrats et du paramétrage (création de l'exercice N+1 à l'ouverture depuis la gestion commerciale).
        /// </summary>
        ContratsParam = 1 << 7,

        /// <summary>
        /// Report des soldes (création de l'exercice N+1 demandée par l'interop de clôture).
        /// </summary>
        SoldeCO = 1 << 8,

        /// <summary>
        /// Report des informations juridiques : même bit que le dictionnaire extra-comptable.
        /// </summary>
        InformationsJuridiques = DicoExtraComptable,

        /// <summary>
        /// Report du capital statutaire : même bit que les stocks.
        /// </summary>
        CapitalStatutaire = Stocks,

        /// <summary>
        /// Report des comptes (valeurs quantité / analytique) : même bit que ValeursQtesAnalytiqueReportN1.
        /// </summary>
        CPTRAN = ValeursQtesAnalytiqueReportN1,

        /// <summary>
        /// Report des comptes (répartition par activité) : même bit que RepartitionActiviteReportN1.
        /// </summary>
        CPTREL = RepartitionActiviteReportN1,
    }
}

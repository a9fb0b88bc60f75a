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
    }
}

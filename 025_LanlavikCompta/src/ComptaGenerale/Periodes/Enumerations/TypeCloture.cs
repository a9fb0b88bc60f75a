namespace Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations
{
    /// <summary>
    /// Le type de la cloture.
    /// </summary>
    [System.Flags]
    public enum TypeCloture
    {
        /// <summary>
        /// Definitive and provisional closures are separate bits, and the off-ledger closures
        /// occupy bits 2 to 4; for example, Exercice | Immos gives 5.
        /// </summary>
        None = 0,

        /// <summary>
        /// Cloture définitive de l'exercice.
        /// </summary>
        Exercice = 1 << 0,

        /// <summary>
        /// Cloture provisoire de l'exercice.
        /// </summary>
        Provisoire = 1 << 1,

        /// <summary>
        /// Cloture extra compta immobilisation.
        /// </summary>
        Immos = 1 << 2,

        /// <summary>
        /// Cloture extra compta stocks.
        /// </summary>
        Stocks = 1 << 3,

        /// <summary>
        /// Cloture extra compta emprunts et contrat.
        /// </summary>
        EmpruntsContrats = 1 << 4,

        /// <summary>
        /// Clôture réalisée par le prestataire
        /// </summary>
        Prestataire = 1 << 5,

        /// <summary>
        /// Cloture récurrente (annuelle) de l'exercice : même bit que la cloture définitive.
        /// </summary>
        Recurrente = Exercice,
    }
}

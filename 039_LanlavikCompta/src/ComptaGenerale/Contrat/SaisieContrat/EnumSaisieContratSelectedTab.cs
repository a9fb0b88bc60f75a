namespace Lanlavik.Compta.ComptaGenerale.Contrat.SaisieContrat
{
    /// <summary>
    /// Onglet sélectionné (identification, financements ou amortissements)
    /// </summary>
    public enum EnumSaisieContratSelectedTab
    {
        /// <summary>
        /// Explicit values match the tab indexes of the entry screen.
        /// </summary>
        Identification = 0,
        Financements = 1,
        Amortissements = 2
    }
}

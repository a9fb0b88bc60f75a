namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations
{
    /// <summary>
    /// FonctionIndicateurComptableRubCat
    /// </summary>
    public enum FonctionIndicateurComptableRubCat
    {
        MvtCrediteur,
        MvtDebiteur,
        Qte1,
        Qte2,
        SoldeCrediteur,
        SoldeDebiteur,
        SoldeDebiteurOuCrediteur
    }
}

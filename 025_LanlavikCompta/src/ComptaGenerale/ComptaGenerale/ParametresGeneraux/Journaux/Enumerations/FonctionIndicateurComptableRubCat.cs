namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations
{
    /// <summary>
    /// Enumération FonctionIndicateurComptableRubCat (valeurs nommées par le code).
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

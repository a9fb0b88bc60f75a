namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations
{
    /// <summary>
    /// Enumération TypeSoldeIndicateurComptable (valeurs nommées par le code).
    /// </summary>
    public enum TypeSoldeIndicateurComptable
    {
        SoldeDebiteur
    }
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations
{
    /// <summary>
    /// TypeSoldeIndicateurComptable
    /// </summary>
    public enum TypeSoldeIndicateurComptable
    {
        SoldeDebiteur
    }
}

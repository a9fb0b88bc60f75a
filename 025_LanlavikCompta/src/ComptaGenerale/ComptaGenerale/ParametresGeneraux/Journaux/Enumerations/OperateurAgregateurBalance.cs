namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations
{
    /// <summary>
    /// Enumération OperateurAgregateurBalance (valeurs nommées par le code).
    /// </summary>
    public enum OperateurAgregateurBalance
    {
        Ajout
    }
}

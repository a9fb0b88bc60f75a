namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations
{
    /// <summary>
    /// OperateurAgregateurBalance
    /// </summary>
    public enum OperateurAgregateurBalance
    {
        Ajout
    }
}

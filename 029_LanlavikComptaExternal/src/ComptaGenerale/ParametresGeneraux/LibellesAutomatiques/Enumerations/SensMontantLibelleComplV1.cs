namespace Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations
{
    /// <summary>
    /// Sens du montant d'un libellé complémentaire
    /// </summary>
    public enum SensMontantLibelleComplV1
    {
        Inchange,
        Debit,
        Credit
    }
}

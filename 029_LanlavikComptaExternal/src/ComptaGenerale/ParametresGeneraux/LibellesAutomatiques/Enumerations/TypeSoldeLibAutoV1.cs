namespace Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations
{
    /// <summary>
    /// Sens de saisie d'un libellé automatique
    /// </summary>
    public enum TypeSoldeLibAutoV1
    {
        Debiteur,
        Crediteur,
        Neutre
    }
}

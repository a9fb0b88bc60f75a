namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations
{
    /// <summary>
    /// Sens des montants reconnus par un libellé automatique.
    /// </summary>
    public enum TypeSoldeLibAuto
    {
        Debiteur,
        Crediteur,
        Neutre,
        Interdit
    }
}

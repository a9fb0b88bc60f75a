namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations
{
    /// <summary>
    /// Langue d'un libellé traduit de compte ; les valeurs sont lues par leur code
    /// (EnumHelper.GetValueOfEnum) depuis les données échangées.
    /// </summary>
    public enum Langue
    {
    }
}

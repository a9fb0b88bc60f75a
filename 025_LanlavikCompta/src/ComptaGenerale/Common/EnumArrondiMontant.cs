namespace Lanlavik.Compta.ComptaGenerale.Common
{
    /// <summary>
    /// Arrondi d'un montant.
    /// </summary>
    public enum EnumArrondiMontant
    {
        Centaine,
        Dizaine,
        UniteMonetaire
    }
}

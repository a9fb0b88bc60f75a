namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.Enumerations
{
    /// <summary>
    /// TypeAffectationCompteBancaireTampon
    /// </summary>
    public enum TypeAffectationCompteBancaireTampon
    {
        Toutes
    }
}

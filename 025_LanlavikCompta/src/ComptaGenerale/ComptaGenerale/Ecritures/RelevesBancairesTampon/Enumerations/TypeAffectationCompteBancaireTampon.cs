namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.Enumerations
{
    /// <summary>
    /// Enumération TypeAffectationCompteBancaireTampon (valeurs nommées par le code).
    /// </summary>
    public enum TypeAffectationCompteBancaireTampon
    {
        Toutes
    }
}

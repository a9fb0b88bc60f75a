namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.Enumerations
{
    /// <summary>
    /// Enumération TypeEtatReleveBancaireTampon (valeurs nommées par le code).
    /// </summary>
    public enum TypeEtatReleveBancaireTampon
    {
        Toutes
    }
}

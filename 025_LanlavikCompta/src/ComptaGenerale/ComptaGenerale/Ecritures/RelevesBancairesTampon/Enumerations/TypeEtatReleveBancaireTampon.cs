namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.Enumerations
{
    /// <summary>
    /// TypeEtatReleveBancaireTampon
    /// </summary>
    public enum TypeEtatReleveBancaireTampon
    {
        Toutes
    }
}

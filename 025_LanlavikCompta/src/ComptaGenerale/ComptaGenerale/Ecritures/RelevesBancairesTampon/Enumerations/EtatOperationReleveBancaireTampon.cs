namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.Enumerations
{
    /// <summary>
    /// Enumération EtatOperationReleveBancaireTampon (valeurs nommées par le code).
    /// </summary>
    public enum EtatOperationReleveBancaireTampon
    {
        OperationPasTransferee
    }
}

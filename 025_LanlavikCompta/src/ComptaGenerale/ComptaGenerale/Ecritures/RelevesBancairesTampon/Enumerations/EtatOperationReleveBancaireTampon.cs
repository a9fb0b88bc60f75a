namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.Enumerations
{
    /// <summary>
    /// EtatOperationReleveBancaireTampon
    /// </summary>
    public enum EtatOperationReleveBancaireTampon
    {
        OperationPasTransferee
    }
}

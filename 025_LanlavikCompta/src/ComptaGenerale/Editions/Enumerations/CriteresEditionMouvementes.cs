namespace Lanlavik.Compta.ComptaGenerale.Editions.Enumerations
{
    /// <summary>
    /// Mouvements des comptes retenus par une édition.
    /// </summary>
    public enum CriteresEditionMouvementes
    {
        Crediteurs,
        Debiteurs,
        EcrituresAvecMouvementSolde,
        Tous,
        Valeur
    }
}

namespace Lanlavik.Compta.ComptaGenerale.Editions.Enumerations
{
    /// <summary>
    /// Commentaires des écritures retenus par une édition.
    /// </summary>
    public enum CriteresEditionCommentaire
    {
        Tous
    }
}

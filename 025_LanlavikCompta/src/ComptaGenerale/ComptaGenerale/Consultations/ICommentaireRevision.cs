namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    /// <summary>
    /// Marque les entités portant un commentaire de révision.
    /// </summary>
    public interface ICommentaireRevision
    {
    }
}

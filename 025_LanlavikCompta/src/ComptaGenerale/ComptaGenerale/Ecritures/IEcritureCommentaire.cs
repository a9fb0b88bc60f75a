namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Commentaire d'une écriture.
    /// </summary>
    public interface IEcritureCommentaire
    {
        /// <summary> Commentaire. </summary>
        string Commentaire { get; set; }
    }
}

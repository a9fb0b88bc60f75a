namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    /// <summary>
    /// Interface d'une ligne de liste de commentaires.
    /// </summary>
    public interface IListeCommentaireUI
    {
        bool EstAssocieIsarevise { get; set; }

        bool EstPrest { get; set; }

        /// <summary>
        /// Solde is nullable, so an absent balance stays distinct from zero.
        /// </summary>
        decimal? Solde { get; set; }
    }
}

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations
{
    /// <summary>
    /// TypeCommentaireAttendu
    /// </summary>
    public enum TypeCommentaireAttendu
    {
        Revision,
        SeulementClient,
        Client,
        CommentaireInternePourProgTrv,
        CommentaireIsaprest,
        CommentaireTous,
        CommentairesClient,
        CommentairesExpert,
        Commun,
        EnCoursEtAverser,
        Isarevise,
        SeulementInterne
    }
}

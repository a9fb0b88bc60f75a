/*
 * Declares the TypeCommentaireAttendu enumeration, whose members take implicit values from zero in
 * declaration order, so inserting or reordering members shifts every later value.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations
{
    /// <summary>
    /// Enumération TypeCommentaireAttendu (valeurs nommées par le code).
    /// </summary>
    public enum TypeCommentaireAttendu
    {
        /// <summary>
        /// Revision, valued zero, is also the default of any uninitialized TypeCommentaireAttendu.
        /// </summary>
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

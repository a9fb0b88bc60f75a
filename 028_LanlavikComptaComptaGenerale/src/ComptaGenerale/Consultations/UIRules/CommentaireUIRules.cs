using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules
{
    /// <summary>
    /// Classe contenant les règles UI pour les commentaires.
    /// </summary>
    public static class CommentaireUIRules
    {
        #region Méthodes statiques Publics

        /// <summary>
        /// Retourne True si le commentaire est vide et qu'un pointé non soldée, etc est renseigné dans ce commentaire.
        /// </summary>
        /// <param name="commentaire">Le commentaire.</param>
        /// <returns>True si renseigné.</returns>
        public static bool EstCommentaireVideAvecPteRenseigne(CommentaireRevision commentaire)
        {
            // On ne se base que sur le comm car pointé/soldé..
            // est rattaché à un commentaire existant (pas de commentaire en soi).
            string rtfLib = RTFHelper.RTFToText(commentaire.Libelle);
            // Only the plain text counts, so a comment whose RTF holds nothing but formatting is
            // treated as empty.
            if (StringHelper.IsNullOrEmpty(rtfLib))
            {
                // An empty comment returns true only if at least one flag is set; a non-empty text
                // always returns false.
                return commentaire.TypePointEnSuspens != null
                    || commentaire.EstPointImportant
                    || commentaire.EstNoteDeSynthese
                    || commentaire.EstReportN1
                    || commentaire.EstExcluDossierAnnuel;
            }

            return false;
        }
        #endregion
    }
}

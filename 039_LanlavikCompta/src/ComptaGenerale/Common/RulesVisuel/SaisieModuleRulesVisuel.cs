/*
 * Builds a label followed by a short summary of the comments. Null or empty comments return the
 * label unchanged.
 */
namespace Lanlavik.Compta.ComptaGenerale.Common.RulesVisuel
{
    using System;

    public class SaisieModuleRulesVisuel   
    {
        public static string ObtenirLibelleAvecResumeCommentaires(string libelleCommentaire, string commentaires)
        {
            string newLibelleCommentaire = commentaires;
            if (newLibelleCommentaire != null && newLibelleCommentaire.Length > 0)
            {
                // The summary keeps the text before the first carriage return, cut to 30
                // characters: label "Note" with "Hello\r\nWorld" gives "Note - Hello...".
                int index = newLibelleCommentaire.IndexOf('\r');
                if (index >= 0)
                    newLibelleCommentaire = newLibelleCommentaire.Substring(0, index);
                if (newLibelleCommentaire.Length > 30)
                    newLibelleCommentaire = newLibelleCommentaire.Substring(0, 30);
                return libelleCommentaire + " - " + newLibelleCommentaire + "...";
            }
            else
            {
                return libelleCommentaire;
            }
        }
    }
}

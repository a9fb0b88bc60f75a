/*
 * Filters a list of journal code correspondences down to those that can really apply to the
 * existing journals. The list is first passed through
 * HarmoniseurConceptRules.PurgerCorrespSansNouveauCodeEtDoublon. Each remaining entry is kept only
 * when its old code names an existing journal or continues a chain started by an earlier kept
 * entry. When either input list is empty, as IsNullOrEmpty reports it, the result is an empty list
 * and never null.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Lanlavik;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Harmoniseurs
{
    public static class HarmoniseurJournauxRules
    {
        #region Méthodes statiques

        #region Méthodes statiques publiques
        public static IEnumerable<CorrespondanceJournaux> DonnerTableCorrespondancesReelles(IEnumerable<CorrespondanceJournaux> listeCorrespondance, IEnumerable<Journal> listeJournaux)
        {
            IEnumerable<CorrespondanceJournaux> result = new List<CorrespondanceJournaux>();

            if (!listeCorrespondance.IsNullOrEmpty() && !listeJournaux.IsNullOrEmpty())
            {
                IEnumerable<CorrespondanceJournaux> validCorresp = HarmoniseurConceptRules.PurgerCorrespSansNouveauCodeEtDoublon(listeCorrespondance);

                foreach (CorrespondanceJournaux correspondance in validCorresp)
                {
                    CorrespondanceJournaux correspExistant = result.LastOrDefault(corr =>
                        //On vérifie si le code du journal est déjà ancien ou nouveau code
                        corr.AncienCode.CompareTo(correspondance.AncienCode, StringComparison.OrdinalIgnoreCase) == 0 ||
                        corr.NouveauCode.CompareTo(correspondance.AncienCode, StringComparison.OrdinalIgnoreCase) == 0);

                    // An entry is kept if its old code matches a journal code, or if it already
                    // appeared as the old or new code of an earlier kept entry. For example, with
                    // only journal AC, AC→BQ is kept, then BQ→CA is kept because BQ is the new
                    // code of the first entry, while XX→YY is dropped.
                    if ((correspExistant == null && listeJournaux.FirstOrDefault(j => j.Code.CompareTo(correspondance.AncienCode, StringComparison.OrdinalIgnoreCase) == 0) != null) ||
                        correspExistant != null)
                    {
                        //Concaténation
                        result = result.Concat(new List<CorrespondanceJournaux> { correspondance });
                    }
                }
            }

            return result;
        }
        #endregion
        #endregion
    }
}

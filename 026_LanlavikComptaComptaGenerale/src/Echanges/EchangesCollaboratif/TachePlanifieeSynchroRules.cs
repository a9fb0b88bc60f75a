/*
 * Converts a set of synchronisation content levels to and from a "/ParamSynchro=n" argument, where
 * n is the levels OR'ed together and written as a decimal integer. Parsing reverses this by
 * listing every defined level, except Aucun, whose bits are all present in n.
 */
using System;
using System.Collections.Generic;

using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    public static class TachePlanifieeSynchroRules
    {
        private const string prefixeParamSynchro = "/ParamSynchro=";

        public static string ListeNiveauContenuSynchronisationVersChaine(IEnumerable<NiveauContenuSynchronisation> niveauxContenuSynchronisation)
        {
            // With null or empty input the result stays Aucun, and its integer value is what gets
            // written.
            NiveauContenuSynchronisation niveauxCombines = NiveauContenuSynchronisation.Aucun;

            if(niveauxContenuSynchronisation != null)
            {
                niveauxContenuSynchronisation.ForEach((niveauSelectionne) =>
                {
                    niveauxCombines |= niveauSelectionne;
                });
            }

            // The invariant culture writes plain digits. For example, levels with the values 1 and
            // 4 give "/ParamSynchro=5".
            return $"{prefixeParamSynchro}{((int)niveauxCombines).ToString(System.Globalization.CultureInfo.InvariantCulture)}";
        }

        public static IEnumerable<NiveauContenuSynchronisation> ChaineVersListeNiveauContenuSynchronisation(string chaine)
        {
            List<NiveauContenuSynchronisation> lstNiveauContenuSynchronisation = new List<NiveauContenuSynchronisation>();

            int iNiveauContenuSynchronisation;
            // Replace removes the prefix wherever it appears, so a bare number also parses. A null
            // or non-numeric string makes TryParse fail and gives an empty list.
            bool bEstValide = int.TryParse(chaine?.Replace(prefixeParamSynchro, ""), out iNiveauContenuSynchronisation);

            if(bEstValide)
            {
                NiveauContenuSynchronisation niveauxCombines = (NiveauContenuSynchronisation) iNiveauContenuSynchronisation;

                // HasFlag is true when all of a value's bits are set. Reading 5 back lists the
                // levels 1 and 4, plus any defined combined value made only of those bits. Bits
                // with no defined level are dropped.
                foreach(NiveauContenuSynchronisation niveauContenuSynchronisation in Enum.GetValues(typeof(NiveauContenuSynchronisation)))
                {
                    // Aucun is skipped explicitly so it never appears in the returned list.
                    if(niveauContenuSynchronisation != NiveauContenuSynchronisation.Aucun && niveauxCombines.HasFlag(niveauContenuSynchronisation))
                    {
                        lstNiveauContenuSynchronisation.Add(niveauContenuSynchronisation);
                    }
                }
            }

            return lstNiveauContenuSynchronisation;
        }


    }
}

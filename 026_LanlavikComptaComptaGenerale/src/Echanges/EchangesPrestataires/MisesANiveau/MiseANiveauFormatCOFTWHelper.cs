/*
 * Copies activity quantities onto a target activity from the source activity whose code is the
 * longest proper prefix of the target's code.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    /// <summary>
    /// Représente la classe qui gère les utilitaires pour la mise à niveau d'un format Compta Générale interfaçage logiciel COFTW
    /// </summary>
    public static class MiseANiveauFormatCOFTWHelper
    {
        public static void RepriseActiviteQuantite(Activite cible, List<Activite> sources)
        {
            bool codeTrouve = false;
            string codeActivite = cible.CodeActivite.Code;
            // Each pass drops the last character and searches again; for code "ABC" it tries "AB",
            // then "A", then the empty string, stopping at the first match.
            while (!codeTrouve && codeActivite.Length > 0)
            {
                codeActivite = codeActivite.Substring(0, codeActivite.Length - 1);
                Activite activitePere = sources.FirstOrDefault(q => string.Equals(q.CodeActivite.Code, codeActivite));
                if (activitePere != null)
                {
                    codeTrouve = true;
                    // Quantities are carried over only from this first match, so the longest
                    // matching prefix wins.
                    cible.ListeActiviteQuantite = ActiviteRules.ReporterQuantitesActivite(activitePere, cible.Id, false, false);
                }
            }
        }
    }
}

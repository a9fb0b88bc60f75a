/*
 * Works out the watermark text for an activity-code field on one analytical axis.
 * DonnerCodeActivitePourAffectations reduces a list of analytical assignment lines to a display
 * string. DonnerFiligrane and DonnerFiligraneAffectationsPC both call it; the latter uses the
 * assignment lines of the account's entry setting for that axis, and DonnerFiligrane turns to it
 * when the lines being edited give no text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules
{
    /// <summary>
    /// Classe des UIRules pour la gestion des codes d'activité
    /// </summary>
    public static class CodeActiviteUIRules
    {
        public static string DonnerFiligrane(Guid axeTravailId, IEnumerable<ILigneAffectationAnalytique> listeAffectations, Compte compte)
        {
            string filigrane = null;
            
            string filigraneAffectations = null;
            // A null list is not passed on, so filigraneAffectations stays null and the
            // account-based path is taken.
            if (listeAffectations != null)
                filigraneAffectations = DonnerCodeActivitePourAffectations(listeAffectations);

            if (String.IsNullOrEmpty(filigraneAffectations))
                filigrane = DonnerFiligraneAffectationsPC(axeTravailId, compte);

            return filigrane; 
        }

        public static string DonnerFiligraneAffectationsPC(Guid axeTravailId, Compte compte)
        {
            string filigraneAffectationsPC = null;

            // An absent account or an empty setting list gives null without any search.
            if ((compte != null) && ((compte.ListeParamSaisieAffectation != null) && (compte.ListeParamSaisieAffectation.Count > 0)))
            {
                // Only the first setting whose AxeId matches the working axis is used; further
                // matches are ignored.
                var principeAffectationsPourAxe = compte.ListeParamSaisieAffectation.FirstOrDefault(p => Lanlavik.GuidHelper.IsEqual(axeTravailId,p.AxeId));
                if (principeAffectationsPourAxe != null)
                    filigraneAffectationsPC = DonnerCodeActivitePourAffectations(principeAffectationsPourAxe.ListeLigneAffectationAnalytique);
            }

            return filigraneAffectationsPC;
        }

        /// <summary>
        /// Donner le filigrane suivant les affectations en cours
        /// </summary>
        public static string DonnerCodeActivitePourAffectations(IEnumerable<ILigneAffectationAnalytique> listeAffectations)
        {
            string filigrane = null;

            if (listeAffectations != null)
            {
                int nbAffectations = listeAffectations.Count();
                // Count() walks the sequence once. More than one line always yields the single
                // assignment-entry character, whatever the lines hold.
                if (nbAffectations > 1)
                {
                    filigrane = CodeActiviteRules.CARACTERESAISIEAFFECTATION.ToString();
                }
                else if (nbAffectations == 1)
                {
                    // With exactly one line, the activity code is assembled when a direct code
                    // comes back; otherwise the assignment-entry character is shown. Zero lines or
                    // a null list give null.
                    CodeActivite codeActiviteDirecte = RepartitionAnalytiqueRules.DonnerCodeActiviteAffectationDirecte(listeAffectations);
                    if (codeActiviteDirecte != null)
                        filigrane = CodeActiviteRules.AssemblerCodeActivite(codeActiviteDirecte);
                    else
                        filigrane = CodeActiviteRules.CARACTERESAISIEAFFECTATION.ToString();
                }
            }

            return filigrane;
        } 
    }
}

using System;
using System.Collections.Generic;

using Lanlavik.Compta.ComptaGenerale.Contrat.SaisieCompteContrat;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.RulesVisuel
{
    ///<summary>
    /// Comparateur sur le compte contrat
    ///</summary>
    public class PlanComptableComparer : IComparer<CompteContratSaisieVisuel>
    {
        ///<summary>
        /// Comparer 2 comptes contrat avec la méthode String.
        ///</summary>
        ///<param name="x"></param> X comptable
        ///<param name="y"></param> Y comptable
        public int Compare(CompteContratSaisieVisuel x, CompteContratSaisieVisuel y)
        {
            // si x et y sont les mêmes
            if (Object.Equals(x, y))
            {
                // Identical objects, or two null references, compare equal before any member is
                // read.
                return 0;
            }
            //pc et compte partagé de même code et provenance différente
            if (x.Code.Equals(y.Code) && !x.Provenance.Equals(y.Provenance))
            {
                //compte partagé en dernier
                if (x.Provenance == EnumProvenance.Lanlavik)
                {
                    // Accounts with the same code but different origins are ordered Contrat, then
                    // Complementaire, then Partage, so the shared account always comes last.
                    return 1;
                }
                else if (x.Provenance == EnumProvenance.Etalon && y.Provenance == EnumProvenance.Dossier)
                {
                    return 1;
                }
                else if (x.Provenance == EnumProvenance.Etalon)
                {
                    return -1;
                }
                else if (x.Provenance == EnumProvenance.Dossier)
                {
                    return -1;
                }
                // Reached only for origin pairs not listed above; they are treated as equal.
                return 0;
            }

            // radicaux
            string radicalX = x.RadicalAssocie;
            string radicalY = y.RadicalAssocie;

            // complétion du radical par le charactère 0 
            if (x.RadicalAssocie.Length > y.RadicalAssocie.Length)
            {
                // Roots of unequal length are padded with zeros to the longer length before
                // comparing, e.g. "41" against "4110" becomes "4100" against "4110", which are
                // then different roots.
                radicalY = CompteRules.CompleterCompte(y.RadicalAssocie, CaractereCompletionCompte.Zero, x.RadicalAssocie.Length);
            }
            else if (x.RadicalAssocie.Length < y.RadicalAssocie.Length)
            {
                radicalX = CompteRules.CompleterCompte(x.RadicalAssocie, CaractereCompletionCompte.Zero, y.RadicalAssocie.Length);
            }

            // même radical
            if (string.Equals(radicalX, radicalY))
            {
                // Déterminer quel compte est le compte principal
                if (x.NiveauCompte != y.NiveauCompte)
                {
                    // si le compte X est principal
                    if (x.NiveauCompte == EnumNiveauCompte.Principal && !string.Equals(x.RadicalAssocie, y.Code))
                    {
                        // Within one root, a main account sorts before a detail account, unless
                        // the other account's code is exactly this account's own root.
                        return -1;
                    }
                    if (y.NiveauCompte == EnumNiveauCompte.Principal && !string.Equals(y.RadicalAssocie, x.Code))
                    {
                        return 1;
                    }
                }
                // Same root and same level, or one account's root is the other's code: order by
                // code, ignoring case.
                return string.Compare(x.Code, y.Code, StringComparison.OrdinalIgnoreCase);
            }
            else
            {
                // Different roots are compared on the unpadded values, ignoring case, so "41"
                // sorts before "4100".
                return string.Compare(x.RadicalAssocie, y.RadicalAssocie, StringComparison.OrdinalIgnoreCase);
            }
        }
    }
}

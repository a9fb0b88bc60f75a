/*
 * Orders contract-account views by handing each view's Entity to PlanComptableComparer, so the
 * views sort exactly as their accounts do.
 */
using System.Collections.Generic;


using Lanlavik.Compta.ComptaGenerale.Contrat.SaisieCompteContrat;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;


namespace Lanlavik.Compta.ComptaGenerale.Contrat.RulesVisuel
{
    ///<summary>
    /// Comparateur de CompteContratSaisieVisuelView 
    ///</summary>
    public class CompteContratSaisieVisuelViewComparer :  IComparer<CompteContratSaisieVisuelView>
    {
        ///<summary>
        /// Comparer 2 comptes contrat
        ///</summary>
        ///<param name="x"></param> 
        ///<param name="y"></param>
        public int Compare(CompteContratSaisieVisuelView x, CompteContratSaisieVisuelView y)
        {
            // A new comparer per call is enough, since PlanComptableComparer has no fields and its
            // result depends only on the two accounts.
            PlanComptableComparer comparer = new PlanComptableComparer();
            return comparer.Compare(x.Entity, y.Entity);
        }
    }
}

using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;

namespace Lanlavik.Compta.ComptaGenerale.Common
{
    /// <summary>
    /// Regles liees a CompteGeneral
    /// </summary>
    [ComptaRulesClass]
    public static class CompteGeneralRules
    {
         /// <summary>
        /// Longueur maximum du code d'un compte général
        /// </summary>
        public static readonly int NumeroLongueurMaximale = 10;

        /// <summary>
        /// Longueur maximum du libellé (court) d'un compte général
        /// </summary>
        public static readonly int LibelleLongueurMaximale = ComptaRules.LibelleCourtLongueurMaximale;

        /// <summary>
        /// Méthode qui valide un compte
        /// </summary>
        /// <param name="compte"></param>
        /// <param name="tailleCompte"></param>
        /// <param name="br"></param>
        public static void ValiderCompte(string compte, int tailleCompte, out Data.BusinessResult br)
        {
            br = new Data.BusinessResult();

            // Both checks always run, so a code can get both violations; br is always new and
            // never null.
            if (!CompteRules.EstCompteNumerique(compte))
            {
                // A non-numeric code here is reported as an auxiliary account, which is not
                // allowed.
                br.Violations.Add(BusinessErrorKindsCompta.CptGeneral.CompteAuxiliaireInterdit, Data.BusinessViolationLevel.Error, CptGeneralErrorsCode.CompteAuxiliaireInterdit);
            }

            // The limit comes from the caller, not from NumeroLongueurMaximale; a null code throws
            // here, since Length is read directly.
            if (compte.Length > tailleCompte)
            {
                // The length violation reuses the loan error kind and code.
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.CodeCompteTaille, Data.BusinessViolationLevel.Error, Emprunt.EmpruntsErrorsCodes.CodeCompteTaille);
            }
        }

        /// <summary>
        /// Méthode qui valide un compte Entité
        /// </summary>
        /// <param name="compte"></param>
        /// <param name="tailleCompte"></param>
        /// <param name="br"></param>
        public static void ValiderCompteEntite(string compte, int tailleCompte, out Data.BusinessResult br)
        {
            br = new Data.BusinessResult();

            // Same checks as ValiderCompte, but a non-numeric code is reported as alphanumeric
            // codes being refused at creation.
            if (!CompteRules.EstCompteNumerique(compte))
            {
                br.Violations.Add(BusinessErrorKindsCompta.CptGeneral.CompteAlphaInterditEnCreation, Data.BusinessViolationLevel.Error, CptGeneralErrorsCode.CompteAlphaInterditEnCreation);
            }

            if (compte.Length > tailleCompte)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Emprunts.CodeCompteTaille, Data.BusinessViolationLevel.Error, Emprunt.EmpruntsErrorsCodes.CodeCompteTaille);
            }
        } 
    }    
}

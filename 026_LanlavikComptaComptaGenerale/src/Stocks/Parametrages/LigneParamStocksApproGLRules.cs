using Lanlavik.Compta.Common;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Stocks.Parametrages
{
    /// <summary>
    /// Classe métier des Lignes de Paramétrage Stocks Appro G.L
    /// </summary>
    public static class LigneParamStocksApproGLRules
    {
        /// <summary>
        /// Contrôler la Ligne de Paramétrage Stocks Appro G.L
        /// </summary>
        /// <param name="ligneParamStocksApproGL">Ligne de Paramétrage Stocks Appro G.L</param>
        /// <returns>Resultat de validation</returns>
        public static BusinessResult ControlerLigneParamStocksApproGL(LigneParamStocksApproGL ligneParamStocksApproGL)
        {
            BusinessResult result = new BusinessResult();
            // Required fields are checked first; range and category checks run only when both
            // accounts are filled in.
            result.Merge(ControlerChampsObligatoires(ligneParamStocksApproGL));
            if (result.IsSuccess)
            {
                // The category checks run only when the range is also valid.
                result.Merge(ControlerComptesIntervalle(ligneParamStocksApproGL));

                if (result.IsSuccess)
                {
                    // A store stock class with no store stock category is refused; the class code
                    // is passed as the message argument.
                    if (string.IsNullOrEmpty(ligneParamStocksApproGL.CodeCategorieStockMagasin)
                        && !string.IsNullOrEmpty(ligneParamStocksApproGL.CodeClasseStockMagasin))
                    {
                        result.AddError(() => ligneParamStocksApproGL.CodeCategorieStockMagasin, BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Stocks.Parametrages.Erreurs.CodeCategorieStockMagasinObligatoire"
                                       , ligneParamStocksApproGL.CodeClasseStockMagasin);
                    }
                    // Same rule for the in-progress class and category.
                    if (string.IsNullOrEmpty(ligneParamStocksApproGL.CodeCategorieStockEnCours)
                        && !string.IsNullOrEmpty(ligneParamStocksApproGL.CodeClasseStockEnCours))
                    {
                        result.AddError(() => ligneParamStocksApproGL.CodeCategorieStockEnCours, BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Stocks.Parametrages.Erreurs.CodeCategorieStockEnCoursObligatoire"
                                       , ligneParamStocksApproGL.CodeClasseStockEnCours);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Contrôler les comptes intervalle de la Ligne de Paramétrage Stocks Appro G.L que le compte de début ne soit pas plus grand que le compte de fin
        /// </summary>
        /// <param name="ligneParamStocksApproGL">Ligne de Paramétrage Stocks Appro G.L</param>
        /// <returns>Resultat de validation</returns>
        public static BusinessResult ControlerComptesIntervalle(LigneParamStocksApproGL ligneParamStocksApproGL)
        {
            BusinessResult result = new BusinessResult();
            // Comparison is ordinal and ignores case, so "6010" after "601" but "601A" equals
            // "601a"; equal bounds are allowed.
            if (ligneParamStocksApproGL != null && !string.IsNullOrEmpty(ligneParamStocksApproGL.CompteDebutIntervalle) && !string.IsNullOrEmpty(ligneParamStocksApproGL.CompteFinIntervalle)
                && string.Compare(ligneParamStocksApproGL.CompteDebutIntervalle, ligneParamStocksApproGL.CompteFinIntervalle, StringComparison.OrdinalIgnoreCase) > 0)
            {
                // The error is attached to the end account.
                result.AddError(() => ligneParamStocksApproGL.CompteFinIntervalle, BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.Stocks.Parametrages.Erreurs.CompteFinSuperieurCompteDebut");
            }

            return result;
        }

        /// <summary>
        /// Contrôler les comptes que le compte début et fin soit renseigné 
        /// </summary>
        /// <param name="ligneParamStocksApproGL">Ligne de Paramétrage Stocks Appro G.L</param>
        /// <returns>Resultat de validation</returns>
        public static BusinessResult ControlerChampsObligatoires(LigneParamStocksApproGL ligneParamStocksApproGL)
        {
            BusinessResult result = new BusinessResult();
            // A null line is reported as a missing start account.
            if (ligneParamStocksApproGL == null || string.IsNullOrEmpty(ligneParamStocksApproGL.CompteDebutIntervalle) || string.IsNullOrEmpty(ligneParamStocksApproGL.CompteFinIntervalle))
            {
                // Only one error is reported at a time: the start account first, the end account
                // only once the start is filled in.
                if (ligneParamStocksApproGL == null || string.IsNullOrEmpty(ligneParamStocksApproGL.CompteDebutIntervalle))
                {
                    result.AddError(() => ligneParamStocksApproGL.CompteDebutIntervalle, BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Stocks.Parametrages.Erreurs.CompteDebutObligatoire");
                }
                else if (string.IsNullOrEmpty(ligneParamStocksApproGL.CompteFinIntervalle))
                {
                    result.AddError(() => ligneParamStocksApproGL.CompteFinIntervalle, BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Stocks.Parametrages.Erreurs.CompteFinObligatoire");
                }
            }

            return result;
        }
    }
}

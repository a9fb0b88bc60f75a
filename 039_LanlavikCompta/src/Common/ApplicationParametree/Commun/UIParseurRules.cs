/*
 * Runs ParseurRules.AnalyserFormule on a formula's ExpressionMetier and wraps the outcome in a
 * BusinessResult. One overload takes the view and the other the entity. When the parser returns an
 * error object, an error is attached to ExpressionMetier, using the error's kind and its full
 * message.
 */
using Lanlavik.Data;
using System.Linq.Expressions;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    public static class UIParseurRules
    {
        /// <summary>
        /// Analyse une formule.
        /// </summary>
        /// <param name="formule">La formule à analyser.</param>
        /// <returns>Un objet <see cref="BusinessResult"/>.</returns>
        public static Lanlavik.Data.BusinessResult<ErreurParseur> Analyser(DonneeFormuleView formule)
        {
            var br = new Lanlavik.Data.BusinessResult<ErreurParseur>();
            // A null return from the parser means the formula is valid. This overload also exposes
            // the error object as Value.
            br.Value = ParseurRules.AnalyserFormule(formule.ExpressionMetier);
            if (br.Value != null)
            {
                br.AddError(() => formule.ExpressionMetier, br.Value.BusinessErreurKind, ParseurRules.ObtenirMessageErreurComplet(br.Value));
            }
            return br;
        }

        /// <summary>
        /// Analyse une formule.
        /// </summary>
        /// <param name="formule">La formule à analyser.</param>
        /// <returns>Un objet <see cref="Lanlavik.Data.BusinessResult"/>.</returns>
        public static Lanlavik.Data.BusinessResult Analyser(DonneeFormule formule)
        {
            var br = new Lanlavik.Data.BusinessResult();
            var result = ParseurRules.AnalyserFormule(formule.ExpressionMetier);
            if (result != null)
            {
                // Unlike the view overload, this one keeps only the violation and drops the error
                // object itself.
                br.AddError(() => formule.ExpressionMetier, result.BusinessErreurKind, ParseurRules.ObtenirMessageErreurComplet(result));
            }
            return br;
        }
    }
}

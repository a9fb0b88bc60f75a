/*
 * Defines a closure context that only hands its ParamContexteCloture parameter to
 * ContexteInformationBase, and keeps the class unsealed despite rule CA1813.
 */
using System.Diagnostics.CodeAnalysis;
using Lanlavik.Compta.Common.Contextes;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
  [SuppressMessage("Microsoft.Performance", "CA1813:AvoidUnsealedAttributes", Justification = "HIERARCHIE A CONSERVER POUR LES CONTEXTES")]
  public class ContexteClotureExercice : ContexteInformationBase<ParamContexteCloture>
  {
    #region Constructeur
    public ContexteClotureExercice(ParamContexteCloture parametre)
      : base(parametre)
    {
    }
    #endregion
  }
}

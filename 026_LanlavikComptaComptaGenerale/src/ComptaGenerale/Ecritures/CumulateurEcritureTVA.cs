/*
 * Specialises the generic TVA entry accumulator for Mouvement by reading each movement's
 * MvtInfosTVA, and supplies the ordering used to sort its per-TVA cumulators.
 * TrierCumulateursMouvements sorts the Mouvements list and then sets the base class flag. The base
 * class clears that flag whenever it appends a new cumulator, so the next call sorts again. The
 * order puts cumulators that are not autoliquidated first, then orders by TvaId, then by rate from
 * highest to lowest, with missing rates last.
 */
using System;
using System.Collections.Generic;

#nullable enable
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public class CumulateurEcritureTVA : CumulateurEcritureTVABase<Ecriture, Mouvement, CumulateurMvtTva>
    {
        /// <summary>
        /// Récupère les infos TVA du mouvement passé en paramètre.
        /// </summary>
        /// <param name="mouvement">Mouvement dont il faut retourner les infos.</param>
        protected override IMvtInfosTVA? DonnerInfosTVA(Mouvement mouvement)
        {
            return mouvement.MvtInfosTVA;
        }

        /// <summary>
        /// Sorts only when a cumulator has been appended since the last sort. Adding movements to
        /// an existing cumulator leaves the flag set, because the sort keys are set when the
        /// cumulator is created.
        /// </summary>
        public void TrierCumulateursMouvements()
        {
            if (!EstListeCumulateursMvtTriee)
            {
                Mouvements.Sort(new TriCumulateurMvtTva());
                EstListeCumulateursMvtTriee = true;
            }
        }
    }

    /// <summary>
    /// Classe de comparaison permettant le tri des cumulateurs : par autoliquidation, puis par code de tva, puis par taux décroissant.
    /// </summary>
    internal class TriCumulateurMvtTva : IComparer<CumulateurMvtTva>
    {
        /// <inheritdoc/>
        public int Compare(CumulateurMvtTva? x, CumulateurMvtTva? y)
        {
            var triParAutoliquidation = new CompareCumulateurMvtTvaParAutoliquidation();
            // Autoliquidation status decides first, and only ties fall through to the id and the
            // rate.
            var comp = triParAutoliquidation.Compare(x, y);
            if (comp != 0)
            {
                return comp;
            }

            var comp2 = x!.TvaId.CompareTo(y!.TvaId);
            if (comp2 != 0)
            {
                return comp2;
            }

            // Rates sort in descending order: for 20 and 5.5, Decimal.Compare(5.5, 20) returns -1,
            // so 20 comes first. A cumulator with no rate goes after one that has a rate.
            if (y!.TauxTva is not null)
            {
                if (x.TauxTva is not null)
                {
                    return Decimal.Compare(y.TauxTva.Value, x.TauxTva.Value);
                }
                else
                {
                    return 1;
                }
            }
            else if (x.TauxTva is not null)
            {
                return -1;
            }

            return 0;
        }
    }

    /// <summary>
    /// Classe de comparaison permettant de trier les cumulateurs sur la base de l'autoliquidation : ceux qui sont autoliquidés sont mis à la fin.
    /// </summary>
    internal class CompareCumulateurMvtTvaParAutoliquidation : IComparer<CumulateurMvtTva>
    {
        /// <inheritdoc/>
        public int Compare(CumulateurMvtTva? x, CumulateurMvtTva? y)
        {
            // At each level, a null on either side is replaced by a placeholder and the comparison
            // starts again. The placeholders end up with EstTvaAutoLiquidation false, so a missing
            // cumulator, TVA or operation type counts as not autoliquidated.
            if (x is null)
            {
                return Compare(new CumulateurMvtTva(), y);
            }

            if (x.Tva is null)
            {
                return Compare(new CumulateurMvtTva { Tva = new TVAs.Parametrages.TVA() }, y);
            }

            if (x.Tva.TypeOperationTVA is null)
            {
                return Compare(new CumulateurMvtTva { Tva = new TVAs.Parametrages.TVA { TypeOperationTVA = new Administrations.ParametragesStandards.TVAs.TypeOperationTVA { EstTvaAutoLiquidation = false } } }, y);
            }

            if (y is null)
            {
                return Compare(x, new CumulateurMvtTva());
            }

            if (y.Tva is null)
            {
                return Compare(x, new CumulateurMvtTva { Tva = new TVAs.Parametrages.TVA() });
            }

            if (y.Tva.TypeOperationTVA is null)
            {
                return Compare(x, new CumulateurMvtTva { Tva = new TVAs.Parametrages.TVA { TypeOperationTVA = new Administrations.ParametragesStandards.TVAs.TypeOperationTVA { EstTvaAutoLiquidation = false } } });
            }

            if (x.Tva.TypeOperationTVA.EstTvaAutoLiquidation == y.Tva.TypeOperationTVA.EstTvaAutoLiquidation)
            {
                return 0;
            }

            // Cumulators that are not autoliquidated come first: x false and y true gives -1, and
            // the reverse gives 1.
            if (!x.Tva.TypeOperationTVA.EstTvaAutoLiquidation)
            {
                return -1;
            }

            return 1;
        }
    }
}

/*
 * Orders schedule row views by comparing their wrapped Entity values with a new
 * EcheanceSaisieVisuelComparer on each call.
 */
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.RulesVisuel
{
    #region Comparer

    public class EcheanceSaisieVisuelVueComparer : IComparer<EcheanceSaisieVisuelView>
    {
        public int Compare(EcheanceSaisieVisuelView x, EcheanceSaisieVisuelView y)
        {

            return new EcheanceSaisieVisuelComparer().Compare(x.Entity, y.Entity);
        }

    }

    #endregion
}

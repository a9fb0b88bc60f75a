/*
 * Supplies ParametresEtalonPlateforme lists grouped under an integer key, one list per domain.
 */
using System.Collections.Generic;

using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Parametrages.Etalons
{
    public interface IFournisseurListeEtalonParDomaine
    {
        BusinessResult<Dictionary<int, List<ParametresEtalonPlateforme>>> FournirListeEtalonParDomaine();
    }
}
